// Stand-in for the rest of the Google Play Games plugin (not the real thing): empty declarations
// of the types that the plugin's files in src/ name. Nothing in the game calls them.
namespace GooglePlayGames
{
    public interface TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration { }

    public class PlayerStats { }

    public enum CommonStatusCodes { }

    public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata { }

    public class SavedGameMetadataUpdate { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }

    public interface PendingResult<R> { }

    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
}
