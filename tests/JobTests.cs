/*
 * Drives the game through Program.Run lines as a player would, then checks scene objects,
 * PlayerPrefs and the static instances. The constructor wipes the saved prefs before rebuilding
 * the start scene, so each test begins with no progress. Tests that need progress save it and call
 * Program.Start again to rebuild with it. A wait of n seconds runs n times 60 frames.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests that share PlayerPrefs and the static instances run one at a time.
public class JobTests {
	/// <summary>
	/// Read on each use, since every Program.Start builds a new UI Root.
	/// </summary>
	static UIManager ui { get { return UIManager.instance; } }

	public JobTests() {
		PlayerPrefs.DeleteAll();
		Program.Start();
	}

	static void Play(params string[] lines) {
		foreach (string line in lines) {
			Program.Run(line);
		}
	}

	static bool Shown(Component component) {
		return component.gameObject.activeSelf;
	}

	static int Unlocked() {
		return ui.Levels.Count(level => !level.transform.GetChild(1).gameObject.activeSelf);
	}

	static int StarsLit() {
		return LevelComplete.instance.stars.Count(star => star.transform.GetChild(0).gameObject.activeSelf && star.transform.GetChild(0).localScale.x > 0);
	}

	/// <summary>
	/// Sends Console output to a new writer so a test can read what Application and the ad classes
	/// print.
	/// </summary>
	static StringWriter Output() {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	[Fact]
	public void LaunchUnlocksUpToTheReachedLevelAndSetsSoundOn() {
		// Empty prefs open Level1 only; saving 4 and then rebuilding opens five levels, one past
		// the saved level.
		Assert.Equal(1, Unlocked());
		Assert.Equal("ON", PlayerPrefs.GetString("SOUND"));
		Assert.False(Shown(ui.leftArrow));
		PlayerPrefs.SetInt("LevelCompleted", 4);
		Program.Start();
		Assert.Equal(5, Unlocked());
	}

	[Fact]
	public void PlayTweensTheLevelPanelInAndBackReversesWithStaggeredDelays() {
		// Three seconds let the panel tweens finish: home out at -1000, level panel in at 0.
		Play("OnPlay", "wait 3");
		Assert.True(Shown(ui.levelPanel));
		Assert.Equal(0, ui.levelPanel.transform.localPosition.x);
		Assert.Equal(-1000, ui.homePanel.transform.localPosition.x);
		Assert.Equal(-1000, ui.play.localPosition.x);
		Play("OnBack", "wait 2");
		Assert.Equal(0, ui.homePanel.transform.localPosition.x);
		Assert.Equal(1000, ui.levelPanel.transform.localPosition.x);
		Assert.Equal(0, ui.play.localPosition.x);
		// Two seconds after OnBack the play button is home but upgrades is not, and it arrives a
		// second later, so the buttons return one after another.
		Assert.NotEqual(0, ui.upgrades.localPosition.x);
		Play("wait 1");
		Assert.Equal(0, ui.upgrades.localPosition.x);
	}

	[Fact]
	public void ArrowsPageTheLevelsAndHideAtEitherEnd() {
		// Each right press moves the scroll view 1000 to the left. Two presses reach -2000, where
		// the right arrow hides, and two left presses come back to 0.
		Play("OnPlay", "OnRightArrow", "wait 2", "OnRightArrow", "wait 2");
		Assert.Equal(-2000, ui.levelScrollView.transform.localPosition.x);
		Assert.False(Shown(ui.rightArrow));
		Play("OnLeftArrow", "wait 2", "OnLeftArrow", "wait 2");
		Assert.Equal(0, ui.levelScrollView.transform.localPosition.x);
		Assert.False(Shown(ui.leftArrow));
		Assert.True(Shown(ui.rightArrow));
	}

	[Fact]
	public void AnUnlockedLevelLoadsThroughTheBarAndALockedOneDoesNothing() {
		// Level2 is still locked on a fresh start, so its button brings no loading panel.
		Play("OnLevelSelect Level2", "wait 1");
		Assert.False(Shown(ui.loadingpanel));
		Play("OnLevelSelect Level1", "wait 2");
		Assert.True(Shown(ui.loadingpanel));
		// Two seconds into Level1 the bar is partway. Four seconds later the level is loaded with
		// its label, 0 of the 20 coins set in BuildStartScene, engine sound and instructions.
		Assert.InRange(ui.loadingSlider.value, 0.1f, 0.9f);
		Play("wait 4");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.True(Shown(ui.inGamePlayPanel));
		Assert.Equal("Level 1", ui.levelDisplay.text);
		Assert.Equal("0/20", ui.collectedCoins.text);
		Assert.True(SoundManger.instance.engine.isPlaying);
		Assert.True(Shown(ui.instructionPanel));
	}

	[Fact]
	public void EscapePausesAndContinuesOnlyAboutASecondLater() {
		// Six seconds cover the whole load; wait 0.1 gives the 150 score six frames to reach the
		// label.
		Play("OnLevelSelect Level1", "wait 6", "score 150", "wait 0.1");
		Assert.Equal("150", ui.scoreDisplay.text);
		// The second Escape comes one frame after the first and leaves the pause up.
		Play("key Escape", "key Escape");
		Assert.True(Shown(ui.pausePanel));
		Assert.True(Time.timeScale < 0.001f);
		Play("wait 1.1", "key Escape");
		Assert.False(Shown(ui.pausePanel));
		Assert.True(Shown(ui.inGamePlayPanel));
		Assert.Equal(1, Time.timeScale);
		// After OnContinue the next Escape pauses at once.
		Play("key Escape", "wait 1.1", "OnContinue", "key Escape");
		Assert.True(Shown(ui.pausePanel));
	}

	[Fact]
	public void CompletingALevelCountsTheScoreLightsStarsAndSavesProgress() {
		// With 2600 against the 2000 minimum, the first star image is full size after three
		// seconds. A second later the panel is fully shown with two stars lit, the star sound
		// playing and progress 1 saved.
		Play("OnLevelSelect Level1", "wait 6", "score 2600", "OnGameComplete", "wait 3");
		Assert.Equal(1, LevelComplete.instance.stars[0].transform.GetChild(0).localScale.x);
		Play("wait 1");
		Assert.False(Shown(ui.inGamePlayPanel));
		Assert.Equal(1, ui.levelCompletePanel.alpha);
		Assert.Equal("2600", LevelComplete.instance.score.text);
		Assert.Equal(2, StarsLit());
		Assert.True(SoundManger.instance.star.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCompleted"));
	}

	[Fact]
	public void ExactlyMinScoreLightsNoStarAndUnlocksNothing() {
		// Exactly 2000 lights no star, and DataManager.OnLevelComplete saves only with at least
		// one star, so the key is never written.
		Play("OnLevelSelect Level1", "wait 6", "score 2000", "OnGameComplete", "wait 4");
		Assert.Equal(0, StarsLit());
		Assert.False(PlayerPrefs.HasKey("LevelCompleted"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheProgress() {
		PlayerPrefs.SetInt("LevelCompleted", 3);
		Program.Start();
		// Level1 is not the reached level, so DataManager.OnLevelComplete saves nothing and
		// progress stays 3 despite three stars.
		Play("OnLevelSelect Level1", "wait 6", "score 3600", "OnGameComplete", "wait 4");
		Assert.Equal(3, StarsLit());
		Assert.Equal(3, PlayerPrefs.GetInt("LevelCompleted"));
	}

	[Fact]
	public void NextIsHiddenOnTheLastLevel() {
		PlayerPrefs.SetInt("LevelCompleted", 29);
		Program.Start();
		Play("OnLevelSelect Level30", "wait 6", "OnGameComplete");
		Assert.False(ui.NextlevelButton.activeSelf);
	}

	[Fact]
	public void NextLevelLoadsTheFollowingLevel() {
		Play("OnLevelSelect Level1", "wait 6", "score 2600", "OnGameComplete", "wait 4", "OnNextLevel", "wait 6");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal("Level 2", ui.levelDisplay.text);
		Assert.True(Shown(ui.inGamePlayPanel));
		Assert.Equal(0, StarsLit());
	}

	[Fact]
	public void RespawnPutsTheBikeBackAndReplayReloadsBehindTheFade() {
		Play("OnLevelSelect Level1", "wait 6", "OnGameOver");
		Assert.True(Shown(ui.gameOverPanel));
		// Shows the ragdoll and moves the bike away first, so the test can see OnRepos undo both.
		BikeController.instance.characterRagdoll.SetActive(true);
		BikeController.instance.transform.localPosition = new Vector3(500, 0, 0);
		Play("OnRepos");
		Assert.False(BikeController.instance.characterRagdoll.activeSelf);
		Assert.Equal(ui.newBikePos.x, BikeController.instance.transform.localPosition.x);
		Assert.True(ui.isRepositionedBike);
		// isGameStart stays false right after the respawn and turns true within a second.
		Assert.False(UIManager.isGameStart);
		Play("wait 1");
		Assert.True(UIManager.isGameStart);
		// OnReplay shows the fade and hides the HUD at once; three seconds later the fade is
		// transparent and the HUD is back.
		Play("OnGameOver", "OnReplay");
		Assert.True(Shown(ui.fadepanel));
		Assert.False(Shown(ui.inGamePlayPanel));
		Play("wait 3");
		Assert.Equal(0, ui.fadepanel.alpha);
		Assert.True(Shown(ui.inGamePlayPanel));
	}

	[Fact]
	public void MenuLoadsTheStartSceneWithTheSavedProgress() {
		// OnMenu loads index 0, which rebuilds the start scene, and the saved progress 1 leaves
		// two levels open.
		Play("OnLevelSelect Level1", "wait 6", "score 2600", "OnGameComplete", "wait 4", "OnMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown(ui.homePanel));
		Assert.False(Shown(ui.inGamePlayPanel));
		Assert.Equal(2, Unlocked());
	}

	[Fact]
	public void SettingsSwapWithHomeAndSoundOffSilencesTheEngine() {
		Play("OnSetting");
		Assert.True(ui.setting.activeSelf);
		Assert.False(ui.home.activeSelf);
		// ON and OFF are button names from BuildStartScene; the choice is saved as the SOUND
		// string and keeps the engine silent in the next level.
		Play("OnSoundOnOff OFF", "OnSettingBack");
		Assert.True(ui.home.activeSelf);
		Assert.Equal("OFF", PlayerPrefs.GetString("SOUND"));
		Play("OnLevelSelect Level1", "wait 6");
		Assert.False(SoundManger.instance.engine.isPlaying);
	}

	[Fact]
	public void HelpShowsTheInstructionsWithTheirBackButton() {
		Play("OnHelp");
		Assert.False(Shown(ui.homePanel));
		Assert.True(ui.instructionPanel.transform.GetChild(1).gameObject.activeSelf);
		Play("OnHelpback");
		Assert.True(Shown(ui.homePanel));
		Assert.False(Shown(ui.instructionPanel));
	}

	[Fact]
	public void BikeArrowsSlideOneBikeAtATimeAndHideAtTheEnd() {
		// Two right presses in quick succession move the counter only once. After the slide every
		// bike has moved 1000 right, and a third press reaches the last bike and hides the right
		// arrow.
		Play("OnupGrade", "OnRightArrowBike", "OnRightArrowBike");
		Assert.Equal(1, ui.bikeCounter);
		Play("wait 1.1");
		Assert.Equal(new[] { 1000f, 0f, -1000f }, ui.Bikes.Select(bike => bike.localPosition.x));
		Play("OnRightArrowBike", "wait 1.1");
		Assert.False(Shown(ui.bikeRightArrow));
		Play("OnSelectBike");
		Assert.True(Shown(ui.homePanel));
		Assert.False(Shown(ui.bikeSelectionPanel));
	}

	[Fact]
	public void ReviewOpensTheStorePage() {
		StringWriter output = Output();
		Play("OnReview");
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
	}

	[Fact]
	public void AdsRunOnlyOnlineAndTheInterstitialShowsOncePerLevel() {
		StringWriter output = Output();
		// Before online no ad line is printed; in the second Level1 run the interstitial is shown
		// once although OnGameComplete runs twice.
		Play("OnLevelSelect Level1", "wait 6", "online", "OnGameComplete", "OnMenu", "OnLevelSelect Level1", "wait 6",
			"OnPause", "OnContinue", "OnGameComplete", "OnGameComplete");
		Assert.Equal(new[] {
			"Ad load YOUR_BANNER_AD_UNIT_ID", "Ad show YOUR_BANNER_AD_UNIT_ID", "Ad load YOUR_INTERSTITIAL_AD_UNIT_ID",
			"Ad hide YOUR_BANNER_AD_UNIT_ID", "Ad show YOUR_BANNER_AD_UNIT_ID",
			"Ad hide YOUR_BANNER_AD_UNIT_ID", "Ad show YOUR_INTERSTITIAL_AD_UNIT_ID",
			"Ad hide YOUR_BANNER_AD_UNIT_ID" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void EscapeQuitsInTheStartSceneOnly() {
		// Escape during a level, in the settings and two seconds after OnPlay leaves the game
		// running; two seconds later a further Escape quits.
		Play("OnLevelSelect Level1", "wait 6", "key Escape");
		Assert.False(Application.hasQuit);
		Play("OnMenu", "OnSetting", "key Escape", "OnPlay", "wait 2", "key Escape");
		Assert.False(Application.hasQuit);
		Play("wait 2", "key Escape");
		Assert.True(Application.hasQuit);
	}
}
