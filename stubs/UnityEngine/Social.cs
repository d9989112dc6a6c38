// A stand-in for Unity's Social API, not Unity itself: it hands every call on to Social.Active, the
// platform that a plug-in activates.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {

		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {

		ILocalUser localUser { get; }

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowLeaderboardUI ();
	}
}

namespace UnityEngine {

	public static class Social {

		public static ISocialPlatform Active;

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {

			Active.ReportScore (score, board, callback);
		}

		public static void ShowLeaderboardUI () {

			Active.ShowLeaderboardUI ();
		}
	}
}
