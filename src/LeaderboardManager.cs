/*
 * Persistent singleton that activates Play Games, signs the user in on Start, and posts scores to
 * the Android leaderboard ID through Unity's Social API while the user is signed in.
 */
using UnityEngine;
using GooglePlayGames;


public class LeaderboardManager : MonoBehaviour {

	public static LeaderboardManager instance;

	string leaderBoardID_IOS = "YOUR_IOS_LEADERBOARD_ID";

	string leaderboardID_Android = GPGSIds.leaderboard_world_wide_leaderboard;

	void Start () {

		// A copy created when the scene reloads destroys itself, but AuthenticateUser below still
		// runs on it because the call follows the if/else.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
		else{
			Destroy (gameObject);
		}

		AuthenticateUser ();


	}

	public static void AuthenticateUser(){

		PlayGamesPlatform.DebugLogEnabled = true;

		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate((bool success) =>
			{
				if(success)
				{
					Debug.Log("Authentication successful");
				}
				else
				{
					Debug.Log("Authentication failed");
				}
			});

	}

	public void ReportScoreGameCenter(long score){

		// When the user is not signed in, the score is dropped without any log.
		if (Social.localUser.authenticated) {

			Social.ReportScore (score, leaderboardID_Android, (bool success) => 
			{
				if(success)
				{
					Debug.Log("Update Score Success");
				}
				else
				{
					Debug.Log("Update Score Fail");
				}
			});
		}

	}

	public void ShowLeaderboard(){

		Social.ShowLeaderboardUI ();

	}
		
}
