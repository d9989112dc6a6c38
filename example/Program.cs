// Does Unity's part for the game's scripts: builds the two scenes they load, as the scene files would,
// then plays frames and feeds what is typed on standard input, one command a line:
//   click X Y    a mouse click at that screen point
//   press NAME   a click on that button, where it shows
//   wait S       S seconds of frames
//   focus        the app regains focus
// After each command it prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Prints the first screen, then answers each line of standard input until ReadLine gives null
	/// at the end of the input.
	/// </summary>
	public static void Main () {

		Console.Write (Open ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.Write (Do (line));
	}

	public static string Open () {

		// Scene 0 is the first entry, so Game_Scene is built first, and the names are what
		// Application.LoadLevel looks up. Start also clears the objects, coroutines and any scene
		// request from an earlier run, so the tests can call Open once per test.
		Engine.Start (0, ("Game_Scene", GameScene), ("End_Scene", EndScene));
		return Screen ();
	}

	public static string Do (string command) {

		// RemoveEmptyEntries lets words be split by several spaces. An empty line gives no words,
		// so FirstOrDefault is null and the default case answers.
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words.FirstOrDefault ()) {
			// Each case also checks the word count, so a known word with the wrong number of
			// words, such as "wait" alone, falls to the default case.
			case "click" when words.Length == 3:
				Engine.Click (Number (words [1]), Number (words [2]));
				break;
			case "press" when words.Length == 2:
				// Find sees only objects that show, so a button under a hidden parent, such as
				// RewardedVideoBtn while ResumeGamePanel is off, cannot be pressed.
				Button button = GameObject.Find (words [1])?.GetComponent<Button> ();
				if (button == null)
					return "no button " + words [1] + " shows\n";
				// The handler runs outside a frame. One frame follows so that new components
				// start, Update and coroutines run, and any scene load the handler asked for
				// happens before the screen is printed.
				button.onClick ();
				Engine.Frame ();
				break;
			case "wait" when words.Length == 2:
				// Run plays Math.Round (S / 0.02) frames: "wait 1" is 50 frames and "wait 0.4" is
				// 20.
				Engine.Run (Number (words [1]));
				break;
			case "focus" when words.Length == 1:
				Engine.Focus ();
				break;
			default:
				return "unknown command: " + command + "\n";
			}
		} catch (FormatException) {
			return "unknown command: " + command + "\n";
		}
		return Screen ();
	}

	static float Number (string word) {

		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	// The scene, the background, the Pivot's angle, then each visible object that shows something.
	static string Screen () {

		Color color = Camera.main.backgroundColor;
		GameObject pivot = GameObject.Find ("Pivot");
		var screen = new StringBuilder ($"== {Engine.sceneName}, background ({color.r:0.00}, {color.g:0.00}, {color.b:0.00})");
		// The header line always ends here: with the Pivot's angle in the game scene, or with
		// nothing in the end scene, which has no Pivot.
		screen.AppendLine (pivot == null ? "" : $", Pivot at {pivot.transform.eulerAngles.z} degrees");
		foreach (GameObject shown in Engine.objects.Where (o => o.activeInHierarchy)) {
			var parts = new List<string> ();
			if (shown.GetComponent<Text> () != null)
				parts.Add ($"\"{shown.GetComponent<Text> ().text}\"");
			// An Image's sprite goes before a SpriteRenderer's; when there is neither, this adds
			// null, which the RemoveAll below drops.
			parts.Add ((shown.GetComponent<Image> ()?.sprite ?? shown.GetComponent<SpriteRenderer> ()?.sprite)?.name);
			parts.AddRange (shown.GetComponent<Animator> ()?.flags.Where (f => f.Value).Select (f => "animating " + f.Key) ?? new string[0]);
			if (shown.GetComponent<AudioSource> () != null)
				parts.Add (shown.GetComponent<AudioSource> ().isPlaying ? "playing" : "paused");
			parts.RemoveAll (p => p == null);
			// Objects with nothing to show, such as Pivot or GameManager, get no line.
			if (parts.Count > 0)
				screen.AppendLine ($"  {shown.name} ({shown.transform.position.x}, {shown.transform.position.y}): {string.Join (", ", parts)}");
		}
		return screen.ToString ();
	}

	static void GameScene () {

		Add<Camera> (Make ("Main Camera"));
		Add<AdsController> (Make ("AdsController"));
		Add<LeaderboardManager> (Make ("LeaderboardManager"));
		GameObject pivot = Make ("Pivot"), display = Make ("Circles_Display", pivot), interactive = Make ("Circles_Interactive", pivot);
		Add<Animator> (display);
		Add<Animator> (interactive);
		var displayCircles = new GameObject [6];
		var interactiveCircles = new GameObject [6];
		// The display board is a small copy of the 3 by 2 board of tappable circles below it.
		for (int i = 0; i < 6; i++)
			displayCircles [i] = MakeCircle ("DisplayCircle" + i, display, -50 + 50 * (i % 3), 300 - 50 * (i / 3));
		for (int i = 0; i < 6; i++) {
			// There are three columns 100 apart and two rows. Circle4, with i % 3 = 1 and i / 3 =
			// 1, sits at (0, -100).
			interactiveCircles [i] = MakeCircle ("Circle" + i, interactive, -100 + 100 * (i % 3), -100 * (i / 3));
			// A radius of 40 with centres 100 apart means a click hits at most one circle, and a
			// point such as (50, 0) hits none. The display circles get no collider, so clicks
			// never reach them.
			Add<CircleCollider2D> (interactiveCircles [i], ("radius", 40f));
		}
		GameObject logo = Make ("Logo", null, 0, 500), scorePanel = Make ("ScorePanel", null, -150, 420), timer = Make ("Timer", null, 150, 420);
		Add<Animator> (logo);
		Add<Image> (logo, ("sprite", new Sprite ("logo")));
		Add<Animator> (scorePanel);
		Text scoreText = Add<Text> (scorePanel, ("text", "0"));
		Add<Animator> (timer);
		Text timerText = Add<Text> (timer, ("text", "20"));
		Image timerBorder = Add<Image> (timer, ("sprite", new Sprite ("timer border")));
		Add<Animator> (Make ("TimeEffect", null, 150, 380));
		GameObject uibuttons = Make ("UIButtons");
		Button startPauseBtn = MakeButton ("StartPauseBtn", uibuttons, -100, -250, "start");
		Button audioBtn = MakeButton ("AudioBtn", uibuttons, 0, -250, "audio");
		Button leaderboardBtn = MakeButton ("LeaderboardBtn", uibuttons, 100, -250, "leaderboard");
		GameObject resumeGamePanel = Make ("ResumeGamePanel");
		// The panel starts hidden, so its countdown and video button neither show nor can be
		// pressed until it is turned on.
		resumeGamePanel.SetActive (false);
		Text countDownText = Add<Text> (Make ("CountDownText", resumeGamePanel, 0, 100), ("text", "5"));
		Button rewardedVideoBtn = MakeButton ("RewardedVideoBtn", resumeGamePanel, 0, 0, "rewarded video");
		AudioSource music = Add<AudioSource> (Make ("Music"));
		music.Play ();
		Add<PatternGenerator> (Make ("PatternGenerator"), ("userPattern", new List<int> ()), ("pattern", new List<int> ()),
			("interactableCircles", interactiveCircles), ("displayCircles", displayCircles), ("displayCircleObject", display));
		Add<TimeController> (Make ("TimeController"), ("timerText", timerText), ("countDownTimerText", countDownText),
			("timerBorder", timerBorder), ("timerBorderImage", new Sprite ("timer border lit")));
		// The start and audio sprites are the buttons' own first sprites, so toggling back
		// restores the objects the buttons began with.
		GameManager game = Add<GameManager> (Make ("GameManager"), ("startPauseBtn", startPauseBtn), ("audioBtn", audioBtn),
			("pauseBtnSprite", new Sprite ("pause")), ("startBtnSprite", startPauseBtn.image.sprite),
			("noAudioSprite", new Sprite ("no audio")), ("audioSprite", audioBtn.image.sprite), ("audioComponent", music),
			("circlesDisplay", display), ("resumeGamePanel", resumeGamePanel), ("circlesInteractive", interactive),
			("uibuttons", uibuttons), ("timerDisplay", timer), ("scoreText", scoreText));
		// The prefab is kept out of Engine.objects, so it never shows, starts or updates; its
		// Instantiate clones are named TouchIndicator(Clone).
		GameObject touchIndicator = Engine.Prefab ("TouchIndicator");
		Add<SpriteRenderer> (touchIndicator, ("sprite", new Sprite ("touch indicator")));
		Add<DestroyObject> (touchIndicator, ("afterTimeSeconds", 0.5f));
		Add<TouchManager> (Make ("TouchManager"), ("touchIndicator_Prefab", touchIndicator));
		// Clicks are bound last, to this build's GameManager. Start methods run only after the
		// builder returns, so every field above is set by then.
		startPauseBtn.onClick = game.StartPauseBtnPressed;
		audioBtn.onClick = game.AudioBtnPressed;
		leaderboardBtn.onClick = game.LeaderboardBtnPressed;
		rewardedVideoBtn.onClick = game.RewardedVideoBtnWasPressed;
	}

	static void EndScene () {

		Add<Camera> (Make ("Main Camera"));
		Text scoreText = Add<Text> (Make ("ScoreText", null, 0, 200), ("text", "0"));
		Text bestScoreText = Add<Text> (Make ("BestScoreText", null, 0, 100), ("text", "0"));
		Button homeBtn = MakeButton ("HomeBtn", null, 0, -200, "home");
		EndGameManager end = Add<EndGameManager> (Make ("EndGameManager"), ("scoreText", scoreText), ("bestScoreText", bestScoreText));
		homeBtn.onClick = end.HomeBtnPressed;
	}

	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0) {

		var made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.transform.position = new Vector3 (x, y, 0);
		return made;
	}

	static GameObject MakeCircle (string name, GameObject parent, float x, float y) {

		GameObject circle = Make (name, parent, x, y);
		Sprite unlit = new Sprite ("unlit");
		Add<SpriteRenderer> (circle, ("sprite", unlit));
		Add<Circle> (circle, ("circleActiveSprite", new Sprite ("lit")), ("circleInActiveSprite", unlit));
		return circle;
	}

	static Button MakeButton (string name, GameObject parent, float x, float y, string sprite) {

		GameObject button = Make (name, parent, x, y);
		Add<Image> (button, ("sprite", new Sprite (sprite)));
		return Add<Button> (button);
	}

	// A component with its fields filled as the inspector would, private ones too.
	static T Add<T> (GameObject gameObject, params (string name, object value)[] fields) where T : Component, new () {

		T component = gameObject.AddComponent<T> ();
		foreach ((string name, object value) in fields)
			typeof (T).GetField (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (component, value);
		return component;
	}
}
