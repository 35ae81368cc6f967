/*
 * Drives the main menu: Start fills in default preferences and shows the music and sound toggles
 * from them, and Update turns Escape presses and mouse clicks into menu actions. Clicks are
 * resolved by raycasting from MainCamera and reading the hit collider's tag, so each button is a
 * tagged collider. MusicToggle and SoundToggle hold 1 for on and 0 for off; music plays through
 * this object's AudioSource, and the sound setting gates each click sound. ExitButtonPressed
 * splits input into two modes: the normal menu buttons, and the exit window's yes and no buttons.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	/// <summary>
	/// Set by Escape and never cleared here; it only resets when a scene load creates a new
	/// instance, which is what the NoButton does.
	/// </summary>
	public bool ExitButtonPressed;
	public GameObject ExitWindow;
	public Camera MainCamera;
	public GameObject MusicOnButton,MusicOffButton,SoundOnButton,SoundOffButton;
	public AudioClip ButtonClickSound;

	void Start () {

		// The ad networks are started on every main menu load, before any preference is read.
		AdNetwork.loadAdNetwork();
		//LeadBolt
		LeadBoltWrapper.LoadInterstitial();
		AdMob.StartAdMob();
		// A first run has no stored progress, so level 1 is unlocked; later runs keep the saved
		// count.
		if (!PlayerPrefs.HasKey(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED))
		{
			PlayerPrefs.SetInt(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED, 1);
			print("UnlockPrefernce" +PlayerPrefs.GetInt(ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED));
		}
		// Missing toggles default to 1, so music and sound start on.
		if (!PlayerPrefs.HasKey ("MusicToggle")) {
			PlayerPrefs.SetInt("MusicToggle",1);
		}
		if (!PlayerPrefs.HasKey ("SoundToggle")) {
			PlayerPrefs.SetInt("SoundToggle",1);	
		}
		if (PlayerPrefs.GetInt("MusicToggle") == 1) {
			MusicOnButton.SetActive(true);
			MusicOffButton.SetActive(false);
			audio.Play();
			Debug.Log ("Music On");
		} 
		else {
			MusicOnButton.SetActive(false);
			MusicOffButton.SetActive(true);
			audio.Stop();	
			Debug.Log ("Music Off");
		}

		if (PlayerPrefs.GetInt ("SoundToggle") == 1) {
			SoundOnButton.SetActive(true);
			SoundOffButton.SetActive(false);
			Debug.Log ("Sound On");
		}
		else{
			SoundOnButton.SetActive(false);
			SoundOffButton.SetActive(true);
			Debug.Log ("Sound Off");
		}
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log ("Ray hit to the Back/Esc Button");
			// Escape shows an interstitial and opens the exit window, which switches clicks over
			// to the yes and no buttons.
			HZInterstitialAd.show("default");
			ExitWindow.SetActive (true);
			ExitButtonPressed = true;
		}

		if (Input.GetMouseButtonDown(0)) {

			RaycastHit hit;
			Ray MS_Ray = MainCamera.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (MS_Ray, out hit)) {
				// While the exit window is open, only the NoButton and YesButton checks below
				// respond to clicks.
				if(ExitButtonPressed ==  false)
				{
					
					// Each collider has one tag, so at most one of these separate checks matches a
					// click.
					if(hit.collider.tag == "MusicOnButton")
					{
						Debug.Log ("Ray hit to the MusicOnButton");
						audio.Stop();
						MusicOffButton.SetActive(true);
						MusicOnButton.SetActive(false);
						// The choice is saved right away so other scenes reading MusicToggle at
						// start see it.
						PlayerPrefs.SetInt("MusicToggle",0);
						PlayerPrefs.Save();
					}
					if(hit.collider.tag == "MusicOffButton")
					{
						Debug.Log ("Ray hit to the MusicOffButton");
						audio.Play();
						MusicOffButton.SetActive(false);
						MusicOnButton.SetActive(true);
						PlayerPrefs.SetInt("MusicToggle",1);
						PlayerPrefs.Save();
					}

					if(hit.collider.tag == "SoundOnButton")
					{
						Debug.Log ("Ray hit to the SoundOnButton");
						SoundOffButton.SetActive(true);
						SoundOnButton.SetActive(false);
						PlayerPrefs.SetInt("SoundToggle",0);
						PlayerPrefs.Save();
					}
					// Turning sound back on plays the click at once as feedback; turning it off
					// stays silent.
					if(hit.collider.tag == "SoundOffButton")
					{
						Debug.Log ("Ray hit to the SoundOffButton");
						audio.PlayOneShot (ButtonClickSound);
						SoundOffButton.SetActive(false);
						SoundOnButton.SetActive(true);
						PlayerPrefs.SetInt("SoundToggle",1);
						PlayerPrefs.Save();
					}

				
					if(hit.collider.tag == "RateUsButton")
					{
						Debug.Log ("Ray hit to the RateUsButton");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.OpenURL("market://details?id=com.og.airport.emergency.rescue");
					}
					
					if(hit.collider.tag == "MoreAppsButton")
					{
						Debug.Log ("Ray hit to the MoreAppsButton");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.OpenURL("https://play.google.com/store/search?q=Solnerex%20Games");
					}
					if(hit.collider.tag == "NextButton")
					{
						Debug.Log ("Ray hit to the NextButton");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.LoadLevel("PlayModeSelection");
					}

					if(hit.collider.tag == "FreeMode")
					{
						Debug.Log ("Ray hit to the FreeMode");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.LoadLevel("FreeMode");
					}
					
					if(hit.collider.tag == "CareerMode")
					{
						Debug.Log ("Ray hit to the CareerButton");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.LoadLevel("LevelSelection");
					}
				
					if(hit.collider.tag == "BackButton")
					{
						Debug.Log ("Ray hit to the BackButton");
						if(PlayerPrefs.GetInt ("SoundToggle") == 1)
						{
							audio.PlayOneShot (ButtonClickSound);
						}
						Application.LoadLevel("MainMenu");
					}
				}	
				// The exit window is closed by reloading the menu scene, which also brings
				// ExitButtonPressed back to false.
				if (hit.collider.tag == "NoButton"){
					Debug.Log ("Ray hit to the NoBtn");
					if(PlayerPrefs.GetInt ("SoundToggle") == 1)
					{
						audio.PlayOneShot (ButtonClickSound);
					}
					Application.LoadLevel("MainMenu");
				}
				
				if (hit.collider.tag == "YesButton"){
					Debug.Log ("Ray hit to the YesBtn");
					if(PlayerPrefs.GetInt ("SoundToggle") == 1)
					{
						audio.PlayOneShot (ButtonClickSound);
					}
					Application.Quit ();
				}


			}
		}
	}
}
