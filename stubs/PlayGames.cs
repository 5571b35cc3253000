// Stand-in declarations for the Play Games plug-in and the Play services types that src/GooglePlayGames
// and src/Com name and don't hold; empty, since nothing calls them. Also the namespaces that src/
// names only in `using` lines.
namespace GooglePlayGames
{
    public class PlayGamesLocalUser
    {
        public class PlayerStats { }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public enum CommonStatusCodes { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.OurUtils
{
    public class Request { }
}

namespace GooglePlayGames.Native
{
    public class PersistedData { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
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
    public class Stats_LoadPlayerStatsResultObject { }
}

namespace ArabicSupport { }
namespace Google.JarResolver { }
