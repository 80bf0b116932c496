/*
 * Declares a player-stats load that takes an API client and a forceReload flag and returns a
 * PendingResult.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;

    public interface Stats
    {


        PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResult> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
    }
}
