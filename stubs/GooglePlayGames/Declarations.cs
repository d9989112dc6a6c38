// Stand-ins for the Google Play Games and Google Play services types that the plug-in files in src/
// name and no job calls: empty declarations, only so that those files build.
namespace GooglePlayGames.BasicApi {

	public enum ResponseStatus {
	}

	public class PlayerStats {
	}

	public enum CommonStatusCodes {
	}

	public class PlayGamesClientConfiguration {
	}
}

namespace GooglePlayGames.BasicApi.Events {

	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Nearby {

	public class EndpointDetails {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.Native.PInvoke {

	public class PlatformConfiguration {
	}

	public class TokenClient {
	}
}

namespace Com.Google.Android.Gms.Common.Api {

	public class Status {
	}

	public class PendingResult<R> {
	}

	public class GoogleApiClient {
	}
}

namespace Com.Google.Android.Gms.Games.Stats {

	public class PlayerStats {
	}

	public class Stats_LoadPlayerStatsResultObject {
	}
}
