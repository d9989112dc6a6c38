/*
 * Central controller for the game scene, holding score, streak, pause and audio state.
 * TouchManager calls UpdateGameState on every tap, and StartGame also calls UpdatePatternAndUI.
 * When PatternGenerator reports a match, that method adds points, extends the timer, draws a new
 * pattern, may flip the pivot and refreshes the display. One button first starts the game and
 * afterwards toggles pause, and EndGame hands the score to the end scene through
 * PlayerPreferences.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class GameManager : MonoBehaviour {

	public static GameManager instance;

	public int scoreStreak;

	private int scoreCount;

	private bool gameStarted;

	private int startBtnPressCount = 0;

	[SerializeField]
	private Button startPauseBtn,
				   audioBtn;

	[SerializeField]
	private Sprite pauseBtnSprite,
				   startBtnSprite,
				   noAudioSprite,
				   audioSprite;

	[SerializeField]
	private AudioSource audioComponent;

	[SerializeField]
	private GameObject circlesDisplay,
					   resumeGamePanel,
					   circlesInteractive,
					   uibuttons,
					   timerDisplay;

	[SerializeField]
	private Text scoreText;

	void Start () {

		instance = this;

		EffectController.ChangeBackgroundColor ();

		AdsController.instance.ShowBannerAd ();

		// When the stored adStatus flag is 1, it is cleared and the score resumes from the saved
		// last-game score instead of 0. Because the flag is cleared, the carry-over happens once
		// per set.
		if (PlayerPreferences.AdStatus () == 1) {

			PlayerPreferences.UpdateAdStatus (0);

			scoreCount = PlayerPreferences.LastGameScore ();

		}

		scoreText.text = scoreCount.ToString ();

	}

	/// <summary>
	/// The success haptic fires on every call, whether or not the selection matched.
	/// </summary>
	public void UpdateGameState(){

		UpdatePatternAndUI ();

		MMVibrationManager.Haptic (HapticTypes.Success);

	}

	public void StartGame(){

		gameStarted = true;

		StartCoroutine (TimeController.instance.StartClock ());

		EffectController.StartGameEffects ();

		UpdatePatternAndUI ();

	}
		

	/// <summary>
	/// The score is saved first. With a rewarded video ready, the board is hidden and the resume
	/// panel shows for 5 seconds before the end scene loads.
	/// </summary>
	public IEnumerator EndGame(){
		
		// The score is stored first so EndGameManager can read it via LastGameScore after the
		// scene loads.
		PlayerPreferences.UpdateLastGameScore (scoreCount);

		if (AdsController.instance.isVideoLoaded ()) {
			
			resumeGamePanel.SetActive (true);
			circlesDisplay.SetActive (false);
			circlesInteractive.SetActive (false);
			uibuttons.SetActive (false);
			timerDisplay.SetActive (false);

			StartCoroutine (TimeController.instance.StartEndGameClock ());

			yield return new WaitForSeconds (5);

		} else {
			// A zero wait still yields, so the scene load happens on a later frame.
			yield return new WaitForSeconds (0);
		}

		// With gameStarted false, TouchManager stops toggling circles during the remaining frames.
		gameStarted = false ;

		Application.LoadLevel ("End_Scene");

	}

	public int ScoreCount(){

		return scoreCount ;

	}

	public bool GameStarted(){

		return gameStarted ;

	}

	/// <summary>
	/// Score and timer are updated before CreateNewCombination, which clears the player's selection
	/// and draws the next pattern.
	/// </summary>
	private void UpdatePatternAndUI(){

		if (PatternGenerator.instance.CheckPattern ()) {

			updateScore ();

			TimeController.instance.incrementTimer ();

			PatternGenerator.instance.CreateNewCombination ();

			RotateCircle ();

			RefreshUI ();
		}
	}

	void RotateCircle(){


		// The streak grows 10 per match, so the pivot flips every 5 matches. It alternates between
		// 0 and 180 degrees on z, and Approximately tolerates float drift in eulerAngles.
		if (scoreStreak >= 50) {

			if (Mathf.Approximately (GameObject.Find ("Pivot").transform.eulerAngles.z, 180)) {

				print ("Reverse Rotation");

				GameObject.Find ("Pivot").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));

			} else {

				print ("Rotating 90");
				GameObject.Find ("Pivot").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 180));

			}
			scoreStreak = 0;

		} 

	}

	private void RefreshUI(){

		EffectController.ChangeBackgroundColor ();

		scoreText.text = scoreCount.ToString ();

	}

	/// <summary>
	/// Each match adds 10 to both the total score and the streak that RotateCircle consumes.
	/// </summary>
	private void updateScore(){

		scoreCount += 10;
		scoreStreak += 10;

	}

	/// <summary>
	/// On the first press (count 1), StartGame runs and the blocks below are skipped because the
	/// count is below 2. From the second press on, each press toggles the state: pausing sets
	/// timeScale 0, pauses the audio and hides the circles, and resuming restores them.
	/// </summary>
	public void StartPauseBtnPressed(){
		
		startBtnPressCount++;

		if (startBtnPressCount <= 1) {
			
			StartGame ();
			startPauseBtn.image.sprite = pauseBtnSprite;

		} 

		// While paused, gameStarted is false, so TouchManager ignores taps on circles.
		if( !gameStarted && startBtnPressCount >= 2){

			print ("Game Unpaused");
			Time.timeScale = 1;
			audioComponent.Play ();
			startPauseBtn.image.sprite = pauseBtnSprite;
			gameStarted = true;
			circlesDisplay.SetActive(true);

		}else if( gameStarted  && startBtnPressCount >= 2 ){
			
			print ("Game Paused");
			Time.timeScale = 0;
			audioComponent.Pause ();
			startPauseBtn.image.sprite = startBtnSprite;
			gameStarted = false;
			circlesDisplay.SetActive(false);


		} 



	}

	public void AudioBtnPressed(){

		if( audioComponent.isPlaying ){
			audioComponent.Pause ();
			audioBtn.image.sprite = noAudioSprite;
		}else{
			audioComponent.Play ();
			audioBtn.image.sprite = audioSprite;
		
		}


	}

	public void LeaderboardBtnPressed(){

		LeaderboardManager.instance.ShowLeaderboard ();

	}

	public void RewardedVideoBtnWasPressed(){

		AdsController.instance.ShowRewardedVideo ();

	}

}
