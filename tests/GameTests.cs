using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the example's scenes with its own commands, from a fresh start and empty PlayerPrefs.
public class GameTests {

	readonly StringWriter output = new StringWriter ();

	public GameTests () {

		PlayerPrefs.DeleteAll ();
		AdsController.instance = null;
		LeaderboardManager.instance = null;
		GameManager.instance = null;
		TimeController.instance = null;
		PatternGenerator.instance = null;
		Circle.instance = null;
		// Cleared so that no platform, and none of its best scores, is kept from an earlier test;
		// PlayGamesPlatform.Activate keeps any PlayGamesPlatform that is already active.
		Social.Active = null;
		// Set before Open so that the start-up lines, such as "banner opened", are captured too.
		System.Console.SetOut (output);
		Program.Open ();
	}

	static void Do (string command) {

		// A command that fails, such as pressing a hidden button, returns text without the "=="
		// header and fails the test here.
		Assert.StartsWith ("==", Program.Do (command));
	}

	static bool Shows (string name) {

		return GameObject.Find (name) != null;
	}

	static string TextOf (string name) {

		// These helpers go through Find, which skips hidden objects, so they throw on a name that
		// does not show; Shows is the check for that.
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static string SpriteOf (string name) {

		GameObject shown = GameObject.Find (name);
		return (shown.GetComponent<Image> ()?.sprite ?? shown.GetComponent<SpriteRenderer> ().sprite).name;
	}

	static bool Animating (string name, string flag) {

		return GameObject.Find (name).GetComponent<Animator> ().flags [flag];
	}

	static bool MusicPlays () {

		return GameObject.Find ("Music").GetComponent<AudioSource> ().isPlaying;
	}

	static float PivotAngle () {

		return GameObject.Find ("Pivot").transform.eulerAngles.z;
	}

	static int[] Lit () {

		return Enumerable.Range (0, 6).Where (i => SpriteOf ("DisplayCircle" + i) == "lit").ToArray ();
	}

	static void Tap (int circle) {

		Vector3 position = GameObject.Find ("Circle" + circle).transform.position;
		Do ($"click {position.x} {position.y}");
	}

	// Copies the lit display board onto the tappable circles, as many times as asked.
	static void Solve (int times = 1) {

		// Lit is read again on each round, since solving a pattern brings a new one.
		for (int i = 0; i < times; i++)
			foreach (int circle in Lit ())
				Tap (circle);
	}

	static void PlayToEnd (int solves) {

		Do ("press StartPauseBtn");
		Solve (solves);
		// 40 seconds covers the 20 on the clock, 2 more for each solve and the 5-second countdown:
		// two solves end after about 29 seconds.
		Do ("wait 40");
		Assert.Equal ("End_Scene", Engine.sceneName);
	}

	[Fact]
	public void OpenTheGame () {

		Assert.Equal ("Game_Scene", Engine.sceneName);
		Assert.Contains ("banner opened", output.ToString ());
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (1, Camera.main.backgroundColor.a);
		Assert.Equal ("0", TextOf ("ScorePanel"));
		Assert.Equal ("20", TextOf ("Timer"));
		Assert.NotEmpty (Lit ());
	}

	[Fact]
	public void StartARound () {

		Do ("press StartPauseBtn");
		Assert.Equal ("pause", SpriteOf ("StartPauseBtn"));
		Assert.All (new[] { "Logo", "Circles_Display", "Timer", "ScorePanel" }, name => Assert.True (Animating (name, "isGameStart")));
		Do ("wait 1");
		// "wait 1" is 50 frames of 0.02 seconds, which takes one second off the timer.
		Assert.Equal ("19", TextOf ("Timer"));
	}

	[Fact]
	public void TapCircles () {

		Do ("press StartPauseBtn");
		// A circle that is unlit on the display is not in the pattern, so tapping it lights a
		// circle the pattern does not ask for.
		int first = Enumerable.Range (0, 6).Except (Lit ()).First ();
		Tap (first);
		Assert.Equal ("lit", SpriteOf ("Circle" + first));
		Assert.True (Shows ("TouchIndicator(Clone)"));
		Assert.True (Animating ("Circles_Interactive", "isAnimate"));
		Assert.Contains ("[Haptic] Selection", output.ToString ());
		Tap (first);
		Assert.Equal ("unlit", SpriteOf ("Circle" + first));

		Color background = Camera.main.backgroundColor;
		Solve ();
		Assert.Equal ("10", TextOf ("ScorePanel"));
		Assert.True (Animating ("TimeEffect", "isTimeAdded"));
		Assert.NotEqual (background, Camera.main.backgroundColor);
		Assert.NotEmpty (Lit ());
		Assert.All (Enumerable.Range (0, 6), i => Assert.Equal ("unlit", SpriteOf ("Circle" + i)));
		Do ("wait 1");
		// Expected 21: the 20 starting seconds, less the one waited, plus 2 for the solved
		// pattern.
		Assert.Equal ("21", TextOf ("Timer"));
	}

	[Fact]
	public void BoardTurnsEveryFifthPattern () {

		Do ("press StartPauseBtn");
		Solve (4);
		// The Pivot is expected to turn 180 degrees on every fifth solve: 0 after four, 180 after
		// five, and 0 again after ten.
		Assert.Equal (0, PivotAngle ());
		Solve ();
		Assert.Equal (180, PivotAngle ());
		Solve (5);
		Assert.Equal (0, PivotAngle ());
	}

	[Fact]
	public void PauseAndResume () {

		Do ("press StartPauseBtn");
		Do ("press StartPauseBtn");
		Assert.False (Shows ("Circles_Display"));
		Assert.False (MusicPlays ());
		Assert.Equal ("start", SpriteOf ("StartPauseBtn"));
		Do ("wait 2");
		// The timer stands still while the game is paused, so two seconds leave it at 20.
		Assert.Equal ("20", TextOf ("Timer"));

		Do ("press StartPauseBtn");
		Assert.True (Shows ("Circles_Display"));
		Assert.True (MusicPlays ());
		Do ("wait 1");
		Assert.Equal ("19", TextOf ("Timer"));
	}

	[Fact]
	public void MusicToggles () {

		Do ("press AudioBtn");
		Assert.False (MusicPlays ());
		Assert.Equal ("no audio", SpriteOf ("AudioBtn"));
		Do ("press AudioBtn");
		Assert.True (MusicPlays ());
		Assert.Equal ("audio", SpriteOf ("AudioBtn"));
	}

	[Fact]
	public void TimeOutShowsTheResumePanelThenTheEndScene () {

		Do ("press StartPauseBtn");
		Solve ();
		// With 22 seconds on the clock after one solve, waiting 22 runs the clock out and brings
		// up the resume panel.
		Do ("wait 22");
		Assert.True (Shows ("ResumeGamePanel"));
		Assert.False (Shows ("Circles_Display") || Shows ("Circles_Interactive") || Shows ("UIButtons") || Shows ("Timer"));
		Assert.Equal (10, PlayerPreferences.LastGameScore ());
		Do ("wait 4");
		// The countdown starts at 5. Four seconds later it reads 1, and one more second loads the
		// end scene.
		Assert.Equal ("1", TextOf ("CountDownText"));
		Do ("wait 1");
		Assert.Equal ("End_Scene", Engine.sceneName);
	}

	[Fact]
	public void EndScreenStoresAndReportsANewBest () {

		PlayToEnd (1);
		Assert.Equal ("10", TextOf ("ScoreText"));
		Assert.Equal ("10", TextOf ("BestScoreText"));
		Assert.Equal (10, PlayerPreferences.BestScore ());
		Assert.Contains ("Update Score Success", output.ToString ());
		Assert.EndsWith ("banner opened", output.ToString ().Trim ());
	}

	[Fact]
	public void BestScoreIsKeptOnATie () {

		PlayToEnd (1);
		Do ("press HomeBtn");
		output.GetStringBuilder ().Clear ();
		PlayToEnd (1);
		Assert.Equal ("10", TextOf ("BestScoreText"));
		Assert.DoesNotContain ("Update Score", output.ToString ());
	}

	[Fact]
	public void InterstitialOnEveryThirdGame () {

		for (int game = 1; game <= 3; game++) {
			output.GetStringBuilder ().Clear ();
			PlayToEnd (0);
			Do ("press HomeBtn");
			// Only the third game's Home press shows an interstitial, and after it the try count
			// is back at 0.
			Assert.Equal (game == 3, output.ToString ().Contains ("Interstitial opened"));
		}
		Assert.Equal (0, PlayerPreferences.GameTries ());
	}

	[Fact]
	public void HomeStartsANewRound () {

		PlayToEnd (1);
		Do ("press HomeBtn");
		Assert.Equal ("Game_Scene", Engine.sceneName);
		Assert.Equal ("0", TextOf ("ScorePanel"));
		Assert.Equal ("20", TextOf ("Timer"));
	}

	[Fact]
	public void LeaderboardHoldsTheBestReportedScore () {

		PlayToEnd (2);
		Do ("press HomeBtn");
		Do ("press LeaderboardBtn");
		Assert.Contains (GPGSIds.leaderboard_world_wide_leaderboard + ": stand-in player 20", output.ToString ());
	}

	[Fact]
	public void ContinueAfterAVideoKeepsTheScore () {

		Do ("press StartPauseBtn");
		Solve ();
		// 23 seconds lands inside the 5-second countdown, while the video button still shows.
		Do ("wait 23");
		Do ("press RewardedVideoBtn");
		Assert.Equal ("Game_Scene", Engine.sceneName);
		Assert.Equal ("start", SpriteOf ("StartPauseBtn"));
		Assert.Equal ("10", TextOf ("ScorePanel"));
	}

	[Fact]
	public void TouchIndicatorGoesAfterItsTime () {

		Do ("press StartPauseBtn");
		Tap (Enumerable.Range (0, 6).Except (Lit ()).First ());
		// Waits of 0.4 and then 0.2 seconds fall on either side of the indicator's 0.5-second
		// life.
		Do ("wait 0.4");
		Assert.True (Shows ("TouchIndicator(Clone)"));
		Do ("wait 0.2");
		Assert.False (Shows ("TouchIndicator(Clone)"));
	}

	[Fact]
	public void FocusResumesTheAds () {

		Do ("focus");
		Assert.Contains ("[Appodeal] onResume", output.ToString ());
	}

	[Fact]
	public void CheckPatternIgnoresOrderAndNeedsTheSameSet () {

		PatternGenerator generator = PatternGenerator.instance;
		bool Check (int[] user, int[] pattern) {
			generator.userPattern = user.ToList ();
			generator.pattern = pattern.ToList ();
			return generator.CheckPattern ();
		}
		Assert.True (Check (new[] { 4, 1 }, new[] { 1, 4 }));
		Assert.False (Check (new[] { 1 }, new[] { 1, 4 }));
		Assert.False (Check (new[] { 1, 4, 5 }, new[] { 1, 4 }));
		Assert.False (Check (new[] { 1, 3 }, new[] { 1, 4 }));
		Assert.False (Check (new int[0], new int[0]));
	}

	[Fact]
	public void NewPatternIsNeverEmptyNorEveryCircle () {

		for (int i = 0; i < 200; i++) {
			PatternGenerator.instance.CreateNewCombination ();
			// 200 fresh patterns, each expected to light between 1 and 5 of the 6 circles, with as
			// many entries in the pattern list.
			Assert.InRange (Lit ().Length, 1, 5);
			Assert.Equal (Lit ().Length, PatternGenerator.instance.pattern.Count);
		}
	}

	[Fact]
	public void TapsBesideBeforeTheStartOrWhilePausedChangeNothing () {

		// The test taps before the start, beside the circles and while paused, and expects none of
		// these to light a circle or record a tap.
		int first = Lit () [0];
		Tap (first);
		Do ("press StartPauseBtn");
		// (300, 300) lies outside every circle's radius of 40, so this is a tap beside them.
		Do ("click 300 300");
		Do ("press StartPauseBtn");
		Do ("wait 0.1");
		Tap (first);
		Do ("press StartPauseBtn");
		Assert.False (Shows ("TouchIndicator(Clone)"));
		Assert.All (Enumerable.Range (0, 6), i => Assert.Equal ("unlit", SpriteOf ("Circle" + i)));
		Assert.Empty (PatternGenerator.instance.userPattern);
	}
}
