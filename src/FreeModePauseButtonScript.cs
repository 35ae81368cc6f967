/*
 * Runs the in-game pause menu. Clicks are raycast from the HUD camera and handled by collider tag
 * to pause, resume, retry, go home or open level selection, and Escape also pauses. Pausing sets
 * Time.timeScale to 0 and hides the clock and controls, and resuming reverses this. The
 * ConstantsClass flags carry the state that other scripts read.
 */
using UnityEngine;

public class FreeModePauseButtonScript : MonoBehaviour {
	
	public Camera HUDCamera;
	public GameObject PauseButton;
	public GameObject Clock;
	public GameObject Controls;
	public GameObject PauseDialogBox;

	void Start () 
	{
		ConstantsClass.isLevelCompleted = false;
		ConstantsClass.isGameResume = false;
		ConstantsClass.isGameOver = false;
		ConstantsClass.isGamePaused = false;
		// Time.timeScale is global and survives a scene load, so a retry from a paused or finished
		// game would start frozen without this reset.
		Time.timeScale = 1;
	}
	/*** End Start***/
	
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = HUDCamera.ScreenPointToRay(Input.mousePosition);	 		
			RaycastHit hit;  	 
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.collider.tag == "PauseButton")
				{
					Debug.Log("Ray hit to the Pause Button");
					PauseDialogBox.SetActive(true);
					Time.timeScale = 0;
					Clock.SetActive(false);
					Controls.SetActive(false);
					ConstantsClass.isGamePaused = true;
				}
				if(hit.collider.tag == "HomeButton")
				{
					Debug.Log("Ray hit to the Home Button");
					Time.timeScale = 1;
					Debug.Log("Home");
					Application.LoadLevel("MainMenu");
				}
				if(hit.collider.tag == "NextButton")
				{
					Debug.Log("Ray hit to the Next Button");
					Time.timeScale = 1;
					Debug.Log("Next");
					Application.LoadLevel("LevelSelection");
				}
				if(hit.collider.tag == "ResumeButton")
				{
					Debug.Log("Ray hit to the Resume Button");
					Time.timeScale = 1;
					PauseDialogBox.SetActive(false);
					ConstantsClass.isGamePaused = false;	
					Clock.SetActive(true);
					Controls.SetActive(true);	
					PauseButton.SetActive(true);
				}
				if(hit.collider.tag == "RetryButton")
				{
					Debug.Log("Ray hit to the Retry Button");
					Application.LoadLevel(Application.loadedLevel);
				}
			}    
		}
		
		// The game-over and completion checks keep Escape from opening the pause dialog over those
		// screens. Unlike the pause button, this path also shows an interstitial ad.
		if(Input.GetKeyDown(KeyCode.Escape) && ConstantsClass.isGameOver == false && ConstantsClass.isLevelCompleted == false)
		{
			Debug.Log("Escape Button pressed in GamePlay");
			PauseDialogBox.SetActive(true);
			ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
			ConstantsClass.isGamePaused = true;
			Time.timeScale = 0;
			Clock.SetActive(false);
			Controls.SetActive(false);					
		}
	}
	/*** End Update***/
}
