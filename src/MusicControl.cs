/*
 * Plays or stops this object's audio once at start, from the stored MusicToggle setting.
 */
using UnityEngine;

public class MusicControl : MonoBehaviour {
	
	void Start ()
	{
		if (PlayerPrefs.GetInt("MusicToggle") == 1) {
			audio.Play();
		} else {
			audio.Stop();		
		}
	 }
	
	void Update ()
	{

	}
}
