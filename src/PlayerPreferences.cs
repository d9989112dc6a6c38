/*
 * Static wrappers over integer PlayerPrefs keys for best score, last score, a play-tries counter
 * and an ad-status flag. Keys that were never written read as 0.
 */
using UnityEngine;

public class PlayerPreferences : MonoBehaviour {



	public static void UpdateBestScore(int score){

		PlayerPrefs.SetInt ("bestScore", score);

	}
		

	public static void UpdateLastGameScore(int score){

		PlayerPrefs.SetInt ("lastGameScore", score);

	}

	/// <summary>
	/// Read-modify-write on the counter; on a fresh install the first call stores 1.
	/// </summary>
	public static void UpdateGameTries(){

		int tries = PlayerPrefs.GetInt ("gameTries");

		tries++;

		PlayerPrefs.SetInt ("gameTries", tries);

	}

	public static void UpdateAdStatus(int adStatus){

		PlayerPrefs.SetInt ("adStatus", adStatus );

	}

	public static void ResetGameTries(){

		PlayerPrefs.SetInt ("gameTries", 0);

	}
		
	public static int BestScore(){

		return PlayerPrefs.GetInt ("bestScore");

	}
		

	public static int LastGameScore(){

		return PlayerPrefs.GetInt ("lastGameScore");

	}

	public static int GameTries(){

		return PlayerPrefs.GetInt ("gameTries");
	}

	public static int AdStatus(){

		return PlayerPrefs.GetInt ("adStatus");

	}

}
