/*
 * Three initialization outcomes; Success comes first, so it is the default value.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success,
        VersionUpdateRequired,
        InternalError,
    }
}
