// The host, playing Unity's part: it builds the start scene in code, as the Unity scene would hold
// it, runs the frames, and turns typed lines into clicks and keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Each object Make has created, keyed by name so a line's second word can find its button;
	/// repeated names such as Lock and StarImage keep only the last one built.
	/// </summary>
	static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// Prints the state after the scene is built and after each line, stopping at end of input or
	/// once Application.Quit has set hasQuit.
	/// </summary>
	public static void Main() {
		Start();
		Console.WriteLine(Status());
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			Run(line);
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// Resets engine statics that a previous run or a pause may have changed. It then loads level
	/// 0, which clears all behaviours and coroutines and calls BuildStartScene, and runs one frame
	/// for the first Awake, Start and Update. Each level from 1 to 30 sits at the index equal to
	/// its number.
	/// </summary>
	public static void Start() {
		Time.timeScale = 1;
		Application.hasQuit = false;
		Application.internetReachability = NetworkReachability.NotReachable;
		Application.platform = RuntimePlatform.WindowsEditor;
		Application.levels = new[] { "StartScene" }.Concat(Enumerable.Range(1, 30).Select(n => "Level" + n)).ToArray();
		Application.buildStartScene = BuildStartScene;
		Application.LoadLevel(0);
		MonoBehaviour.Frame();
	}

	/// <summary>
	/// key, wait, score and online are host commands; any other first word is looked up as a public
	/// parameterless UIManager method. score and online run no frame.
	/// </summary>
	public static void Run(string line) {
		string[] word = line.Split(' ');
		switch (word[0]) {
			case "key":
				// An unknown key name makes Enum.Parse throw; the key is down for this one frame
				// only, as Frame resets Input.down at its end.
				Input.down = Enum.Parse<KeyCode>(word[1]);
				MonoBehaviour.Frame();
				break;
			case "wait":
				// Seconds become frames at 60 per second, rounded: wait 1.1 runs 66 frames and
				// wait 0.1 runs 6, whatever timeScale is.
				for (int frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) * 60); frames > 0; frames--) {
					MonoBehaviour.Frame();
				}
				break;
			case "score":
				BikeController.score = int.Parse(word[1]);
				break;
			case "online":
				Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
				Application.platform = RuntimePlatform.Android;
				break;
			default:
				if (word.Length > 1) {
					// An unknown name throws KeyNotFoundException, and an object without a
					// UIButton sets current to null; current is not cleared, so later one-word
					// lines see the same button.
					UIButton.current = objects[word[1]].GetComponent<UIButton>();
				}
				// A word that names no public UIManager method is skipped by ?., though a frame
				// still runs; a method with parameters makes Invoke throw, since none are passed.
				typeof(UIManager).GetMethod(word[0])?.Invoke(UIManager.instance, null);
				MonoBehaviour.Frame();
				break;
		}
	}

	/// <summary>
	/// Gives one line per command: level and timeScale, active panels as name(alpha,x), bar, four
	/// labels, unlocked levels, lit stars, and page and bike arrows, where &lt; or &gt; means shown
	/// and - hidden, plus the sounds playing.
	/// </summary>
	static string Status() {
		UIManager ui = UIManager.instance;
		UIPanel[] panels = { ui.homePanel, ui.levelPanel, ui.mainPanel, ui.loadingpanel, ui.inGamePlayPanel, ui.pausePanel,
			ui.levelCompletePanel, ui.gameOverPanel, ui.fadepanel, ui.bikeSelectionPanel, ui.instructionPanel };
		return string.Join(" | ",
			Application.loadedLevelName + " time " + Time.timeScale,
			string.Join(" ", panels.Where(p => p.gameObject.activeSelf).Select(p => $"{p.name}({p.alpha:0.##},{p.transform.localPosition.x:0})")),
			$"bar {ui.loadingSlider.value:0.00}",
			$"labels '{ui.levelDisplay.text}' '{ui.collectedCoins.text}' '{ui.scoreDisplay.text}' '{LevelComplete.instance.score.text}'",
			"unlocked " + ui.Levels.Count(level => !level.transform.GetChild(1).gameObject.activeSelf),
			"stars " + LevelComplete.instance.stars.Count(star => star.transform.GetChild(0).gameObject.activeSelf && star.transform.GetChild(0).localScale.x > 0),
			$"page {ui.levelScrollView.transform.localPosition.x:0} " + (ui.leftArrow.gameObject.activeSelf ? "<" : "-") + (ui.rightArrow.gameObject.activeSelf ? ">" : "-"),
			$"bike {ui.bikeCounter} " + (ui.bikeLeftArrow.gameObject.activeSelf ? "<" : "-") + (ui.bikeRightArrow.gameObject.activeSelf ? ">" : "-"),
			"sound" + (SoundManger.instance.engine.isPlaying ? " engine" : "") + (SoundManger.instance.star.isPlaying ? " star" : ""));
	}

	/// <summary>
	/// For T = Transform, GetComponent returns the Transform the constructor added, so no second
	/// one is made. The parent link only feeds GetChild; position and activity stay independent of
	/// the parent.
	/// </summary>
	static T Make<T>(string name, Component parent = null, bool active = true) where T : Component, new() {
		GameObject made = new GameObject(name);
		objects[name] = made;
		if (parent != null) {
			made.transform.SetParent(parent.transform);
		}
		made.SetActive(active);
		return made.GetComponent<T>() ?? made.AddComponent<T>();
	}

	static void BuildStartScene() {
		UIManager ui = Make<UIManager>("UI Root");
		ui.homePanel = Make<UIPanel>("Home");
		ui.levelPanel = Make<UIPanel>("LevelPanel", null, false);
		ui.mainPanel = Make<UIPanel>("Main");
		ui.loadingpanel = Make<UIPanel>("Loading", ui.mainPanel, false);
		ui.inGamePlayPanel = Make<UIPanel>("InGame", null, false);
		ui.pausePanel = Make<UIPanel>("Pause", null, false);
		ui.levelCompletePanel = Make<UIPanel>("LevelComplete");
		// Kept active and hidden by alpha 0, so the LevelComplete added below wakes on the first
		// frame and sets LevelComplete.instance, which Status reads.
		ui.levelCompletePanel.alpha = 0;
		ui.gameOverPanel = Make<UIPanel>("GameOver", null, false);
		ui.fadepanel = Make<UIPanel>("Fade", null, false);
		ui.fadepanel.alpha = 0;
		ui.bikeSelectionPanel = Make<UIPanel>("BikeSelection", null, false);
		ui.instructionPanel = Make<UIPanel>("Instructions", null, false);
		// InstructionText is child 0 and HelpBack child 1; the help test reads the button by that
		// index.
		Make<UILabel>("InstructionText", ui.instructionPanel);
		Make<UIButton>("HelpBack", ui.instructionPanel, false);

		TweenPosition homeOut = ui.homePanel.gameObject.AddComponent<TweenPosition>();
		homeOut.to = new Vector3(-1000, 0, 0);
		homeOut.enabled = false;
		TweenPosition levelIn = ui.levelPanel.gameObject.AddComponent<TweenPosition>();
		// Both tweens start disabled. homeOut.from and levelIn.to keep their zero default, so the
		// home panel leaves from x 0 and the level panel lands on x 0.
		levelIn.from = ui.levelPanel.transform.localPosition = new Vector3(1000, 0, 0);
		levelIn.enabled = false;

		ui.home = Make<Transform>("HomeButtons", ui.homePanel).gameObject;
		ui.play = Make<TweenPosition>("PlayButton", ui.home.transform).transform;
		ui.settings = Make<TweenPosition>("SettingsButton", ui.home.transform).transform;
		ui.upgrades = Make<TweenPosition>("UpgradesButton", ui.home.transform).transform;
		foreach (Transform button in new[] { ui.play, ui.settings, ui.upgrades }) {
			button.GetComponent<TweenPosition>().from = button.localPosition = new Vector3(-1000, 0, 0);
		}
		ui.setting = Make<Transform>("Settings", ui.homePanel, false).gameObject;
		Make<UIButton>("ON", ui.setting.transform);
		Make<UIButton>("OFF", ui.setting.transform);

		ui.levelScrollView = Make<UIScrollView>("LevelScroll", ui.levelPanel);
		// Though disabled, its Awake still runs because the scroll view object is active, so
		// SpringPanel.instance is set on the first frame.
		ui.levelScrollView.gameObject.AddComponent<SpringPanel>().enabled = false;
		ui.leftArrow = Make<Transform>("LeftArrow", ui.levelPanel);
		ui.rightArrow = Make<Transform>("RightArrow", ui.levelPanel);
		ui.Levels = new GameObject[30];
		ui.minScore = new int[30];
		ui.coinsPerLevel = new int[30];
		for (int i = 0; i < 30; i++) {
			UIButton level = Make<UIButton>("Level" + (i + 1), ui.levelScrollView);
			// Stars is child 0 and Lock child 1; DataManager.OnStart and Status find the lock by
			// index 1.
			Make<Transform>("Stars", level);
			Make<Transform>("Lock", level);
			ui.Levels[i] = level.gameObject;
			ui.minScore[i] = 2000;
			ui.coinsPerLevel[i] = 20;
		}

		ui.Bikes = new List<Transform>();
		for (int i = 0; i < 3; i++) {
			ui.Bikes.Add(Make<Transform>("BikeChoice" + i, ui.bikeSelectionPanel));
			ui.Bikes[i].localPosition = new Vector3(-1000 * i, 0, 0);
		}
		ui.bikeLeftArrow = Make<Transform>("BikeLeftArrow", ui.bikeSelectionPanel);
		ui.bikeRightArrow = Make<Transform>("BikeRightArrow", ui.bikeSelectionPanel);

		ui.levelDisplay = Make<UILabel>("levelDisplay", ui.inGamePlayPanel);
		ui.scoreDisplay = Make<UILabel>("scoreDisplay", ui.inGamePlayPanel);
		ui.collectedCoins = Make<UILabel>("collectedCoins", ui.inGamePlayPanel);
		ui.flipLabel = Make<UILabel>("flipLabel", ui.inGamePlayPanel);
		ui.loadingSlider = Make<UISlider>("loadingSlider", ui.loadingpanel);

		LevelComplete complete = ui.levelCompletePanel.gameObject.AddComponent<LevelComplete>();
		complete.score = Make<UILabel>("completeScore", ui.levelCompletePanel);
		complete.stars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			complete.stars[i] = Make<Transform>("Star" + i, ui.levelCompletePanel).gameObject;
			// Each star image starts hidden, and its tween grows it from the zero from value to
			// full size.
			TweenScale grow = Make<TweenScale>("StarImage", complete.stars[i].transform, false);
			grow.to = Vector3.one;
			grow.enabled = false;
		}
		ui.NextlevelButton = Make<UIButton>("NextlevelButton", ui.levelCompletePanel).gameObject;

		SoundManger sound = Make<SoundManger>("SoundManger");
		sound.engine = sound.gameObject.AddComponent<AudioSource>();
		sound.star = sound.gameObject.AddComponent<AudioSource>();
		Make<GameManager>("GameManager");
		BikeController bike = Make<BikeController>("Bike");
		bike.characterRagdoll = Make<Transform>("Ragdoll", bike, false).gameObject;
	}
}
