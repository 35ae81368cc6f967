/*
 * Drives the game through the host with text commands, just as a player would, and checks the
 * `show` reports, the scene loads and the printed ad lines of a career level and of free mode.
 * Each `Play` starts a fresh run from the first scene with cleared prefs, while `Then` adds
 * commands to the run already going. Counts of ad lines cover only the output since the last
 * `Play`.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests {

	[Fact]
	public void LevelShowsTheObjectiveThenTheHudAndCountsDown () {
		// The counter starts at 200 seconds, shown as 03:20. The waits run 39 and then 6 frames of
		// 0.1 s, so after 4.5 s the counter reads 03:15 and the objective has given way to the
		// HUD.
		Play (ToLevel1 + "show; wait 3.9; show; wait 0.6; show");
		ShownIn (0, "Objective on", "Controls off", "HudLayer off", "TimerTextMesh on 03:20", "Music on playing");
		ShownIn (1, "Objective on", "Controls off", "HudLayer off");
		ShownIn (2, "Objective off", "Controls on", "HudLayer on", "TimerTextMesh on 03:15");
	}

	[Fact]
	public void TimeOutEndsTheGameWithOneAd () {
		// 201 seconds are 2010 frames, which is past the level's 200-second limit.
		Play (ToLevel1 + "wait 201; show");
		Shown ("scene Level1 timeScale 0", "GameOverDialogBox on", "PauseButton off", "Clock off", "Controls off",
			"MiniMapCamera off", "Health off");
		Assert.Equal (1, Count ("ad AdMob.showInterstitial"));
	}

	[Fact]
	public void FifthHitEndsTheGameWithOneAd () {
		// Health250 through Health50 stand for five health steps. Each of the first four hits
		// shows the next lower step, the fifth ends the game, and the hits after that must add no
		// second ad.
		Play (ToLevel1 + "wait 4.1; hit EnvColliders; show; hit EnvColliders; hit EnvColliders; hit EnvColliders; show; "
			+ "hit EnvColliders; show; hit EnvColliders; hit EnvColliders; hit EnvColliders; hit EnvColliders; hit EnvColliders");
		ShownIn (0, "Health200 on", "Health250 off");
		ShownIn (1, "scene Level1 timeScale 1", "Health50 on", "Health100 off", "GameOverDialogBox off");
		ShownIn (2, "scene Level1 timeScale 0", "GameOverDialogBox on", "Health off", "PauseButton off", "Controls off",
			"Clock off", "MiniMapCamera off");
		Assert.Equal (1, Count ("ad AdMob.showInterstitial"));
	}

	[Fact]
	public void ConeEndsTheGameAtOnceWithNoAd () {
		// After the game has ended on the cone, further hits must still print no ad.
		Play (ToLevel1 + "wait 4.1; hit Cone; show; hit EnvColliders; hit EnvColliders; hit EnvColliders; hit EnvColliders; hit EnvColliders");
		Shown ("scene Level1 timeScale 0", "GameOverDialogBox on", "Health off", "Controls off", "Clock off");
		Assert.Equal (0, Count ("ad AdMob.showInterstitial"));
	}

	[Fact]
	public void PauseStopsTheGameAndResumeBringsItBack () {
		Play (ToLevel1 + "wait 4.1; click PauseButton; show; click ResumeButton; show");
		ShownIn (0, "scene Level1 timeScale 0", "PauseDialogBox on", "Clock off", "Controls off", "PauseButton off",
			"MiniMapCamera off", "Health off");
		ShownIn (1, "scene Level1 timeScale 1", "PauseDialogBox off", "Clock on", "Controls on", "PauseButton on",
			"MiniMapCamera on", "Health on");
		Assert.Equal (2, Count ("ad ChartboostSDK.CBExternal.showInterstitial"));
		// Each pause-dialog button is checked here. Retry reloads Level1, Next goes to
		// LevelSelection, and Home goes to MainMenu with timeScale back at 1.
		Play (ToLevel1 + "click PauseButton; click RetryButton; click PauseButton; click NextButton; click Level1; "
			+ "click NextB; click PauseButton; click HomeButton; show");
		// These are the last five scene loads; the first is the Level1 reached by ToLevel1.
		Assert.Equal (new [] { "scene Level1", "scene Level1", "scene LevelSelection", "scene Level1", "scene MainMenu" }, Scenes () [^5..]);
		Shown ("scene MainMenu timeScale 1");
	}

	[Fact]
	public void EscapePausesOnlyWhileTheLevelIsPlayed () {
		Play (ToLevel1 + "escape; show");
		Shown ("scene Level1 timeScale 0", "PauseDialogBox on");
		Assert.Equal (2, Count ("ad ChartboostSDK.CBExternal.showInterstitial"));
		Play (ToLevel1 + "hit Cone; escape; show");
		Shown ("PauseDialogBox off");
		// The wait lets the level finish after parking, so escape then finds the completion dialog
		// and not a game in play.
		Play (ToLevel1 + "drive Parking; wait 1; escape; show");
		Shown ("LevelCompleteDialogBox on", "PauseDialogBox off");
		// The count is one fewer than in the paused run above.
		Assert.Equal (1, Count ("ad ChartboostSDK.CBExternal.showInterstitial"));
	}

	[Fact]
	public void TruckAtThePlaneGivesWayToTheWaterCannon () {
		Play (ToLevel1 + "drive PlaneRescue; show");
		Shown ("SmoothFollow off", "MiniMapCamera off", "AeroPlaneCube off", "Controls off", "AnimationShowingCamera on",
			"Truck off", "Truck2 on", "WaterThrowButton on", "PopUpForWaterAnimation on");
		// Reaching the plane moves the target on once, from 0 to 1.
		Assert.Equal (1, GameObject.Find ("Target").GetComponent<TargetScript> ().targetNum);
	}

	[Fact]
	public void WaterPutsTheFlamesOutOneByOneThenTheTruckReturns () {
		Play (ToLevel1 + "drive PlaneRescue; click WaterThrowButton; show; wait 5; show; wait 6; show");
		ShownIn (0, "WaterThrowButton off", "PopUpForWaterAnimation off", "FireBar on", "Joystick on", "Water on");
		// Five seconds in, the higher-numbered flames are out while the lower ones still burn.
		ShownIn (1, "Fire8 off", "Fire6 off", "Fire1 on", "Fire0 on", "Fire on", "Truck2 on");
		ShownIn (2, "Fire0 off", "Fire off", "Truck on", "Truck2 off", "Water off", "Path on", "SmoothFollow on",
			"Controls on", "MiniMapCamera on");
		// A collider that is not the fire, first in the cannon's ray, puts out nothing.
		Play (ToLevel1 + "drive PlaneRescue");
		// This puts Parking's box at z = 40, between Truck2 at z = 50 and the fire at z = 30.
		GameObject.Find ("Parking").transform.position = new Vector3 (0, 1, 40);
		Then ("click WaterThrowButton; wait 1; show");
		Shown ("Fire0 on", "Fire on", "Truck2 on");
	}

	[Fact]
	public void ParkingTriggerSwapsTheCircleForTheFlash () {
		Play (ToLevel1 + "drive Parking; show");
		Shown ("ParkingCircle off", "ParkingFlash on");
	}

	[Fact]
	public void ParkingOnTheSpotCompletesTheLevelAndUnlocksTheNext () {
		// Fixing the fire first, then parking, completes Level1. The commands after that open
		// Level2 and then go back to check the pick.
		Play (ToLevel1 + "drive PlaneRescue; click WaterThrowButton; wait 11; drive Parking; wait 1; show; click NextButton; "
			+ "show; click Level2; click BackBtn; click CareerMode; click NextB; click PauseButton; click NextButton; "
			+ "click Level2; click NextB");
		// A saved pref of 2 records that Level2 has been unlocked.
		ShownIn (0, "scene Level1 timeScale 0", "LevelCompleteDialogBox on", "Clock off", "Controls off", "PauseButton off",
			"MiniMapCamera off", "WaterThrowButton off", "Health off", "pref  =2");
		ShownIn (1, "Lock2 off", "Lock3 on");
		Assert.Equal (1, Count ("ad AdMob.showInterstitial"));
		// BackBtn resets the pick to Level1.
		Assert.Equal (new [] { "scene LevelSelection", "scene PlayModeSelection", "scene LevelSelection", "scene Level1",
			"scene LevelSelection", "scene Level2" }, Scenes () [^6..]);
	}

	[Fact]
	public void ReplayingAnOlderLevelUnlocksNothing () {
		// Completing Level1 a second time must leave the saved value at 2.
		Play (ToLevel1 + "drive Parking; wait 1; click NextButton; click Level1; click NextB; drive Parking; wait 1; show");
		Shown ("LevelCompleteDialogBox on", "pref  =2");
		Assert.Equal (2, Count ("ad AdMob.showInterstitial"));
	}

	[Fact]
	public void CornerOffTheSpotCompletesNothing () {
		Play (ToLevel1);
		// The corner sits at local (1, 0, 9), so after the drive it is at (101, 1, 9). That is
		// outside the spot's box, which spans z from -3 to 3 around the parking place.
		GameObject.Find ("Corner4").transform.position = new Vector3 (1, 1, 9);
		Then ("drive Parking; wait 1; show");
		Shown ("scene Level1 timeScale 1", "LevelCompleteDialogBox off", "pref  =1");
	}

	[Fact]
	public void FreeModePausesAndLeaves () {
		Play ("click FreeMode; show; click PauseButton; show; click ResumeButton; show; click PauseButton; click RetryButton; "
			+ "click PauseButton; click NextButton; escape; click FreeMode; escape; show; click HomeButton");
		ShownIn (0, "scene FreeMode timeScale 1", "Music on playing", "PauseDialogBox off");
		ShownIn (1, "scene FreeMode timeScale 0", "PauseDialogBox on", "Clock off", "Controls off");
		ShownIn (2, "scene FreeMode timeScale 1", "PauseDialogBox off", "Clock on", "Controls on");
		ShownIn (3, "scene FreeMode timeScale 0", "PauseDialogBox on");
		// Escape from LevelSelection goes back to MainMenu, while in free mode it pauses the game.
		Assert.Equal (new [] { "scene MainMenu", "scene FreeMode", "scene FreeMode", "scene LevelSelection", "scene MainMenu",
			"scene FreeMode", "scene MainMenu" }, Scenes ());
		Assert.Equal (2, Count ("ad ChartboostSDK.CBExternal.showInterstitial"));
		Play ("click MusicOnButton; click FreeMode; show");
		// The exact line "Music on", without " playing", shows that the music object is active but
		// not playing after MusicOnButton.
		Shown ("Music on");
	}

	[Fact]
	public void FreeModeStartsFreshAfterALevelEnded () {
		// The cone leaves timeScale at 0. Free mode must still pause normally afterwards.
		Play (ToLevel1 + "hit Cone; click HomeButton; click FreeMode; escape; show");
		Shown ("scene FreeMode timeScale 0", "PauseDialogBox on");
	}
}
