/*
 * Mode selection screen: starts music when MusicToggle is 1, and turns raycast clicks on tagged
 * colliders into scene loads for free mode, career level selection or back to the main menu, with
 * a click sound when SoundToggle is 1.
 */
using UnityEngine;

public class PlayModeScript : MonoBehaviour {
	
	public Camera MainCamera;
	public AudioClip ButtonClickSound;		
	
	void Start () {
		// With music off nothing is called here, whereas the main menu stops its audio explicitly.
		if (PlayerPrefs.GetInt("MusicToggle") == 1) {
			audio.Play ();
			Debug.Log ("Music On");
		}
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray MS_Ray = MainCamera.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (MS_Ray, out hit)) {
				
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
		}
	}
}
