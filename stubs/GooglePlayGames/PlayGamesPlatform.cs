// A stand-in for the Google Play Games plug-in's platform: no sign-in or leaderboard service is reached.
// Sign-in always succeeds for a stand-in player, and each leaderboard keeps the best score reported
// to it in this run.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		public static bool DebugLogEnabled;

		readonly Dictionary<string, long> bestScores = new Dictionary<string, long> ();

		public bool authenticated { get; private set; }

		public ILocalUser localUser {
			get { return this; }
		}

		// Makes the platform Social.Active; a second call keeps the one there is.
		public static void Activate () {

			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform ();
		}

		public void Authenticate (Action<bool> callback) {

			authenticated = true;
			Debug.Log ("[Play Games] signed in as the stand-in player");
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {

			bestScores.TryGetValue (board, out long best);
			bestScores [board] = Math.Max (best, score);
			callback (true);
		}

		public void ShowLeaderboardUI () {

			Debug.Log ("[Play Games] leaderboard");
			foreach (KeyValuePair<string, long> board in bestScores)
				Debug.Log ("  " + board.Key + ": stand-in player " + board.Value);
		}
	}
}
