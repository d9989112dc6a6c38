/*
 * Runs the end scene. On Start it shows the last game's score and the best score, and saves a new
 * best and reports it to the leaderboard. It also shows a banner and counts plays so that an
 * interstitial appears every few games.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndGameManager : MonoBehaviour {

	[SerializeField]
	private Text scoreText,
				 bestScoreText;

	void Start () {

		EffectController.ChangeBackgroundColor ();

		int bestScore = PlayerPreferences.BestScore ();

		int lastGameScore = PlayerPreferences.LastGameScore ();

		UpdateScoreText (lastGameScore);

		UpdateBestScoreText (lastGameScore , bestScore);

		AdsController.instance.ShowBannerAd ();

		PlayerPreferences.UpdateGameTries ();

		// The counter is incremented before this check, so starting from 0 the interstitial
		// appears on the third end screen (3 > 2), and the counter then returns to 0.
		if (PlayerPreferences.GameTries () > 2) {

			print ("Interstitial Shown and Reset");

			AdsController.instance.ShowInterstitial ();

			PlayerPreferences.ResetGameTries ();

		}

	}

	private void UpdateScoreText(int score){

		scoreText.text = score.ToString ();

	}

	private void UpdateBestScoreText(int score , int bestScore){

		// Only a strictly higher score is saved and reported; with best 40 and score 40, 40 is
		// shown and no leaderboard call is made.
		if (score > bestScore) {

			bestScoreText.text = score.ToString ();

			PlayerPreferences.UpdateBestScore (score);

			LeaderboardManager.instance.ReportScoreGameCenter (score);

		} else {

			bestScoreText.text = bestScore.ToString ();

		}

	}

	public void HomeBtnPressed(){

		Application.LoadLevel ("Game_Scene");

	}
}
