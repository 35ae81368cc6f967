/*
 * Handles pausing during a level: a click on a tagged HUD collider, found by raycasting from
 * HUDCamera, or the Escape key pauses, resumes, restarts or leaves the level. Pausing shows the
 * dialog and an interstitial, sets ConstantsClass.isGamePaused, sets timeScale to 0 and hides the
 * clock, controls, pause button, minimap and health; ResumeButton reverses each of those.
 */
using UnityEngine;

public class PauseButtonScript : MonoBehaviour {

	public Camera HUDCamera;
	public GameObject PauseButton,Clock,Controls,PauseDialogBox,MiniMapCamera,Health;
	void Start () {
	
	}

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray HUD_Ray = HUDCamera.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (HUD_Ray, out hit)) {
			
				if(hit.collider.tag == "PauseButton")
				{
					Debug.Log ("Ray hit to the Pause Button");
					PauseDialogBox.SetActive(true);
					ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
					ConstantsClass.isGamePaused = true;
					Time.timeScale = 0;
					Clock.SetActive(false);
					Controls.SetActive(false);
					PauseButton.SetActive(false);
					MiniMapCamera.SetActive(false);
					Health.SetActive(false);
				}

				if(hit.collider.tag == "HomeButton")
				{
					Debug.Log ("Ray hit to the Home Button");
					// Time.timeScale is not reset by a scene load, so it goes back to 1 before
					// leaving a paused game.
					Time.timeScale = 1;
					Debug.Log ("Home");
					Application.LoadLevel("MainMenu");
				}

				if(hit.collider.tag == "NextButton")
				{
					Debug.Log ("Ray hit to the Next Button");
					Time.timeScale = 1;
					Debug.Log ("Next");
					Application.LoadLevel("LevelSelection");
				}
				
				if(hit.collider.tag == "ResumeButton")
				{
					Debug.Log ("Ray hit to the Resume Button");
					Time.timeScale = 1;
					PauseDialogBox.SetActive(false);
					ConstantsClass.isGamePaused = false;
					Clock.SetActive(true);
					Controls.SetActive(true);
					PauseButton.SetActive(true);
					MiniMapCamera.SetActive(true);
					Health.SetActive(true);
				}
				
				if(hit.collider.tag == "RetryButton")
				{
					Debug.Log ("Ray hit to the Retry Button");
					// Reloads the current scene by its index to restart the level.
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{		
			// Escape does nothing once the game is over or the level is completed, so the pause
			// dialog cannot open over those screens.
			if( ConstantsClass.isGameOver == false && ConstantsClass.isLevelCompleted == false)
			{
				Debug.Log ("Escape Button pressed in GamePlay");
				PauseDialogBox.SetActive(true);
				
				ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
				ConstantsClass.isGamePaused = true;
				Time.timeScale = 0;
				Clock.SetActive(false);
				Controls.SetActive(false);
				PauseButton.SetActive(false);
				MiniMapCamera.SetActive(false);
				Health.SetActive(false);
			}
		}
	}
}
