/*
 * Exercises the menu flow end to end. Each test gives Play a semicolon-separated script of clicks,
 * escapes and show snapshots, then checks the recorded log with Shown, Count, CountStarting and
 * Scenes from the statically imported Game. The expectations assume that each Play call starts
 * from a fresh first launch with its own log, since later calls expect the default toggles again
 * and their scene lists again begin with MainMenu.
 */
using Xunit;
using static Game;

public class MenuTests {

	[Fact]
	public void FirstLaunchSavesDefaultsStartsTheAdsAndPlaysMusic () {
		Play ("show");
		// The "playing" suffix on a scene entry marks music as running.
		Shown ("pref  =1", "pref MusicToggle=1", "pref SoundToggle=1", "MainMenu on playing",
			"MusicOnButton on", "MusicOffButton off", "SoundOnButton on", "SoundOffButton off");
		Assert.Equal (1, Count ("ad AdNetwork.loadAdNetwork"));
		Assert.Equal (1, Count ("ad LeadBoltWrapper.LoadInterstitial"));
		Assert.Equal (1, Count ("ad AdMob.StartAdMob"));
	}

	[Fact]
	public void TogglesSavedOffShowTheOffButtonsAndStopTheMusic () {
		// Escape and NoButton open and then dismiss the exit window, so the final show reflects
		// both toggles left off.
		Play ("click MusicOnButton; click SoundOnButton; escape; click NoButton; show");
		Shown ("MainMenu on", "MusicOnButton off", "MusicOffButton on", "SoundOnButton off", "SoundOffButton on");
	}

	[Fact]
	public void MusicButtonsStopAndPlayTheMusic () {
		Play ("click MusicOnButton; show");
		Shown ("MainMenu on", "MusicOnButton off", "MusicOffButton on", "pref MusicToggle=0");
		Play ("click MusicOnButton; click MusicOffButton; show");
		Shown ("MainMenu on playing", "MusicOnButton on", "MusicOffButton off", "pref MusicToggle=1");
	}

	[Fact]
	public void SoundOnButtonSavesOffWithoutAClickAndSoundOffButtonClicks () {
		// Turning sound off records no click sound, while turning it back on with SoundOffButton
		// records exactly one.
		Play ("click SoundOnButton; show");
		Shown ("SoundOnButton off", "SoundOffButton on", "pref SoundToggle=0");
		Assert.Equal (0, Count ("sound ButtonClickSound"));
		Play ("click SoundOnButton; click SoundOffButton; show");
		Shown ("SoundOnButton on", "SoundOffButton off", "pref SoundToggle=1");
		Assert.Equal (1, Count ("sound ButtonClickSound"));
	}

	[Fact]
	public void OtherButtonsClickOnlyWhileSoundIsOn () {
		// With sound off first, the three clicks that follow are silent; in the next run the same
		// three clicks sound once each.
		Play ("click SoundOnButton; click RateUsButton; click NextButton; click BackButton");
		Assert.Equal (0, Count ("sound ButtonClickSound"));
		Play ("click RateUsButton; click NextButton; click BackButton");
		Assert.Equal (3, Count ("sound ButtonClickSound"));
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheStore () {
		Play ("click RateUsButton; click MoreAppsButton");
		Assert.Equal (1, CountStarting ("url market://details?id="));
		Assert.Equal (1, CountStarting ("url https://play.google.com/store/search?q="));
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes () {
		// Escape from LevelSelection returns to MainMenu, so the scenes run MainMenu,
		// PlayModeSelection, LevelSelection, MainMenu, then PlayModeSelection again before
		// BackButton and FreeMode.
		Play ("click NextButton; show; click CareerMode; escape; click NextButton; click BackButton; click FreeMode");
		Shown ("PlayModeSelection on playing");
		Assert.Equal (new [] { "scene MainMenu", "scene PlayModeSelection", "scene LevelSelection", "scene MainMenu",
			"scene PlayModeSelection", "scene MainMenu", "scene FreeMode" }, Scenes ());
		// CareerMode is clicked straight from MainMenu here, so no PlayModeSelection precedes
		// LevelSelection, and with music off that scene shows without "playing".
		Play ("click MusicOnButton; click CareerMode; escape; click NextButton; show; click FreeMode");
		Shown ("PlayModeSelection on");
		Assert.Equal (new [] { "scene MainMenu", "scene LevelSelection", "scene MainMenu", "scene PlayModeSelection",
			"scene FreeMode" }, Scenes ());
	}

	[Fact]
	public void ExitWindowLeavesOnlyNoAndYes () {
		// While the exit window is open, NextButton and MusicOnButton change nothing: only two
		// MainMenu loads are recorded and music stays on.
		Play ("escape; click NextButton; click MusicOnButton; show; click NoButton; show");
		Assert.Equal (1, Count ("ad HZInterstitialAd.show"));
		Assert.Equal (new [] { "scene MainMenu", "scene MainMenu" }, Scenes ());
		Shown ("ExitWindow off", "MusicOnButton on", "pref MusicToggle=1");
		// YesButton records one quit and one MainMenu entry carrying timeScale.
		Play ("escape; show; click YesButton; show");
		Shown ("ExitWindow on");
		Assert.Equal (1, Count ("quit"));
		Assert.Equal (1, CountStarting ("scene MainMenu timeScale"));
	}

	[Fact]
	public void LevelSelectUnlocksTheFirstLevelsOnly () {
		Play ("click NextButton; click CareerMode; show; click Level3; click NextB");
		Assert.Equal (1, Count ("ad ChartboostSDK.CBExternal.showInterstitial"));
		Shown ("LevelSelection on playing", "Lock1 off", "Lock2 on", "Lock10 on");
		// The last scene is Level1, the only unlocked level, so NextB starts it.
		Assert.Equal ("scene Level1", Scenes () [^1]);
		Assert.Equal (1, Count ("Move Completed"));
		// BackBtn from LevelSelection leads to PlayModeSelection, while escape from LevelSelection
		// leads to MainMenu.
		Play ("click CareerMode; click BackBtn; click CareerMode; escape");
		Assert.Equal (new [] { "scene MainMenu", "scene LevelSelection", "scene PlayModeSelection", "scene LevelSelection",
			"scene MainMenu" }, Scenes ());
	}
}
