/*
 * A Result that, besides its status, also exposes the loaded PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;
    using Com.Google.Android.Gms.Games.Stats;

    public interface Stats_LoadPlayerStatsResult : Result
    {

        Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
