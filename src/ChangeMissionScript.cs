/*
 * Drives a level-selection screen. On start it shows an interstitial ad, plays music if enabled,
 * and unlocks as many level entries as the saved unlocked-level count allows. Each click is
 * raycast from the main camera. Tapping a level tag only records the choice in the static
 * ConstantsClass.LevelCounter, and a separate tap on the NextB object loads the scene for the
 * recorded level. Because the choice lives in a static field, it persists until another selection
 * or the back button changes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeMissionScript : MonoBehaviour
{
	
	public Dictionary<int, bool> levelsDictionary = new Dictionary<int, bool>();
	public GameObject levels;
	public GameObject LoadingView;
	public GameObject[] MissionLocked;
	public bool moved;
	private Ray ray;
	private RaycastHit hit;
	private int levelsUnlocked;

	void Start ()
	{
		ChartboostSDK.CBExternal.showInterstitial (ChartboostSDK.CBLocation.Default);
		
		if (PlayerPrefs.GetInt ("MusicToggle") == 1) {
			audio.Play ();
		}
		// GetInt returns 0 when the key was never saved, so with no stored progress no level entry
		// is unlocked.
		levelsUnlocked = PlayerPrefs.GetInt (ConstantsClass.PLAYER_PREF_LEVELS_UNLOCKED);
		Debug.Log ("Levels Unlocked " + levelsUnlocked);
		
		// Entries are unlocked by child index. With levelsUnlocked = 3, children 0, 1 and 2 have
		// their second child hidden and a BoxCollider added to their first child, while later
		// children are left unchanged.
		for (int i = 0; i < levels.transform.GetChildCount (); i++) {
			if (i < levelsUnlocked) {					
				levels.transform.GetChild (i).transform.GetChild (1).gameObject.SetActive (false);
				// The added collider lets the raycast in Update hit this entry, so a level can be
				// clicked only once it gets a collider here.
				levels.transform.GetChild (i).transform.GetChild (0).gameObject.AddComponent<BoxCollider> ();
			}
		}		
	}
	/*** End Start***/
	

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}
		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
			if (Physics.Raycast (ray, out hit)) {
				Debug.Log (hit.collider.tag);
				if (hit.collider.tag == "BackBtn") {
					// Resetting the counter means a later NextB tap without a fresh choice loads
					// Level1.
					ConstantsClass.LevelCounter = 1;
					ShowLoading ();
					Application.LoadLevel ("PlayModeSelection");
				}
				if (hit.collider.tag == "Level1") {
					ConstantsClass.LevelCounter = 1;
				}
				if (hit.collider.tag == "Level2") {
					ConstantsClass.LevelCounter = 2;
				}
				if (hit.collider.tag == "Level3") {
					ConstantsClass.LevelCounter = 3;
				}
				if (hit.collider.tag == "Level4") {
					ConstantsClass.LevelCounter = 4;
				}
				if (hit.collider.tag == "Level5") {
					ConstantsClass.LevelCounter = 5;
				}
				if (hit.collider.tag == "Level6") {
					ConstantsClass.LevelCounter = 6;
				}
				if (hit.collider.tag == "Level7") {
					ConstantsClass.LevelCounter = 7;
				}
				if (hit.collider.tag == "Level8") {
					ConstantsClass.LevelCounter = 8;
				}
				if (hit.collider.tag == "Level9") {
					ConstantsClass.LevelCounter = 9;
				}
				if (hit.collider.tag == "Level10") {
					ConstantsClass.LevelCounter = 10;
				}
				// NextB loads the scene named after the current counter. A counter outside 1 to 10
				// makes the tap do nothing.
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 1) {
					ShowLoading ();
					Application.LoadLevel ("Level1");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 2) {
					ShowLoading ();
					Application.LoadLevel ("Level2");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 3) {
					ShowLoading ();
					Application.LoadLevel ("Level3");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 4) {
					ShowLoading ();
					Application.LoadLevel ("Level4");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 5) {
					ShowLoading ();
					Application.LoadLevel ("Level5");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 6) {
					ShowLoading ();
					Application.LoadLevel ("Level6");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 7) {
					ShowLoading ();
					Application.LoadLevel ("Level7");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 8) {
					ShowLoading ();
					Application.LoadLevel ("Level8");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 9) {
					ShowLoading ();
					Application.LoadLevel ("Level9");
				}
				if (hit.collider.tag == "NextB" && ConstantsClass.LevelCounter == 10) {
					ShowLoading ();
					Application.LoadLevel ("Level10");
				}		
			}
		}		
	}
	/*** End Update***/

	private void ShowLoading ()
	{
		LoadingView.SetActive (true);
		moved = true;
		Debug.Log ("Move Completed");
	}
	/*** End ShowLoading***/
}
