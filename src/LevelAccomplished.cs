/*
 * Runs one level's lifecycle through flags shared in ConstantsClass. Start clears the parking,
 * pause, game-over and completion flags, sets the clock to 200, and starts a coroutine that shows
 * the objective for four seconds before enabling controls and the HUD. Update watches flags set
 * elsewhere: FireEnd swaps the firefighting setup back to driving, and all four cubeNParked flags
 * together complete the level, which freezes time, hides the HUD and unlocks the next level.
 */
using UnityEngine;
using System.Collections;

public class LevelAccomplished : MonoBehaviour {
	
	public GameObject LevelCompleteDialogBox, PauseButton,Fire,Clock,Controls,Water,Objective,HudLayer,WaterThrowButton1,MiniMapCamera,Truck2,Truck,Path,Player,SmoothFollow,MinMapCam,Health;
	void Start () {
		ConstantsClass.cube1Parked = false;
		ConstantsClass.cube2Parked = false;
		ConstantsClass.cube3Parked = false;
		ConstantsClass.cube4Parked = false;
		// WaitForSeconds counts scaled time, so pausing while the objective shows delays when
		// controls and the HUD appear.
		StartCoroutine(WaitForObjective(4));
		ConstantsClass.isLevelCompleted = false;
		ConstantsClass.isGameResume = false;
		ConstantsClass.isGameOver = false;
		ConstantsClass.isGamePaused = false;
		ConstantsClass.isObjective = true;
		// AdStop starts true so the completion block below can show its interstitial once.
		ConstantsClass.AdStop = true;
		ConstantsClass.NoSteeringNeeded = false;
		ConstantsClass.WaterThrowButtonAppeared = false;
		Time.timeScale = 1;
		if (ConstantsClass.LevelCounter == 1) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 2) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 3) {
			ConstantsClass.mytime = 200;
		}

		if (ConstantsClass.LevelCounter == 4) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 5) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 6) {
			ConstantsClass.mytime = 200;
		}

		if (ConstantsClass.LevelCounter == 7) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 8) {
			ConstantsClass.mytime = 200;
		}
		
		if (ConstantsClass.LevelCounter == 9) {
			ConstantsClass.mytime = 200;
		}

		if (ConstantsClass.LevelCounter == 10) {
			ConstantsClass.mytime = 200;
		}
	}	
	void Update () {
		if (ConstantsClass.FireEnd) {
			Debug.Log(ConstantsClass.FireEnd);
			// FireEnd is cleared at once so this swap back to driving happens once per signal, not
			// every frame.
			ConstantsClass.FireEnd = false;
			Fire.SetActive(false);
			Truck2.SetActive(false);
			Truck.SetActive(true);
			Water.SetActive(false);
			Path.SetActive(true);
			Player.SetActive(false);
			SmoothFollow.SetActive(true);
			Controls.SetActive(true);
			MiniMapCamera.SetActive(true);
			ConstantsClass.NoSteeringNeeded = false;
		}
		if(ConstantsClass.cube1Parked && ConstantsClass.cube2Parked && ConstantsClass.cube3Parked && ConstantsClass.cube4Parked)
		{
			ConstantsClass.isLevelCompleted = true;
			LevelCompleteDialogBox.SetActive (true);
			Debug.Log("levelComplete");
			
			// This block re-runs every frame while all four cubes stay parked, even at timeScale
			// 0, since Update still runs; clearing AdStop keeps the ad to one showing.
			if ( ConstantsClass.AdStop == true)
			{
				AdMob.showInterstitial();
				ConstantsClass.AdStop = false;
			}
			Time.timeScale = 0;
			Clock.SetActive(false);
			Controls.SetActive(false);
			PauseButton.SetActive(false);
			MiniMapCamera.SetActive(false);
			WaterThrowButton1.SetActive(false);
			Health.SetActive(false);
			// Only finishing the highest unlocked level raises the count: level 3 with 3 stored
			// writes 4, and next frame 3 no longer matches, so it is not raised again; replaying
			// level 2 changes nothing.
			if(ConstantsClass.LevelCounter == PlayerPrefs.GetInt(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED))
			{
				PlayerPrefs.SetInt(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED, PlayerPrefs.GetInt(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED) + 1);
			}
				
		}
	}

	IEnumerator WaitForObjective(float waitTime)
	{
		Objective.SetActive (true);
		Debug.Log ("In Coroutine");
		yield return new WaitForSeconds(waitTime);
		ConstantsClass.isObjective = false;
		Objective.SetActive (false);
		Controls.SetActive (true);
		HudLayer.SetActive (true);
	}
}
