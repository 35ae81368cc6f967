/*
 * Tracks health in the static InitialHealth, taking 50 off on each collision with an EnvColliders
 * object and swapping the visible health bar. At 0 it shows game over, freezes time and may show
 * one ad, guarded by ConstantsClass.AdStop2.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour {

	public GameObject GameOver;
	public GameObject PauseButton;
	public GameObject Controls;
	public GameObject Clock;
	public GameObject Health;
	public GameObject Health50;
	public GameObject Health100;
	public GameObject Health150;
	public GameObject Health200;
	public GameObject Health250;	
	public GameObject MiniMapCamera;

	public static int InitialHealth = 250;

	void Start () 
	{
		// The static value is reset here so that it does not carry over from an earlier scene.
		InitialHealth = 250;
		ConstantsClass.AdStop2 = true;
	}
	/*** End Start***/
	
	void Update () 
	{
		
	}
	/*** End Update***/
	
	void OnCollisionEnter (Collision col)
	{
		Debug.Log("This is OnCollision method for Lives/DamageBar/Health");
		if(col.gameObject.tag == "EnvColliders")
		{
			Debug.Log("Smashed to the Colliders of the Environment");
			// Starting at 250, five hits reach 0. For example, going from 250 to 200 shows
			// Health200 and hides Health250, and so on down to Health50.
			InitialHealth = InitialHealth - 50;
			Debug.Log("Health" + InitialHealth);
			if(InitialHealth == 250)
			{
				Debug.Log("Health1 is on the screen and other 4 are off");
			}
			if(InitialHealth == 200)
			{
				Health200.SetActive(true);
				Health250.SetActive(false);
			}
			if(InitialHealth == 150)
			{
				Health150.SetActive(true);
				Health200.SetActive(false);
			}
			if(InitialHealth == 100)
			{
				Health100.SetActive(true);
				Health150.SetActive(false);
			}
			if(InitialHealth == 50)
			{
				Health50.SetActive(true);
				Health100.SetActive(false);				
			}
			if(InitialHealth == 0)
			{
				Debug.Log("Game over is over and health is 0");
				Health.SetActive(false);
				PauseButton.SetActive(false);
				Controls.SetActive(false);
				Clock.SetActive(false);
				GameOver.SetActive(true);
				MiniMapCamera.SetActive(false);
				ConstantsClass.isGameOver = true;				
				Time.timeScale = 0;
				InitialHealth = 250;
				// AdStop2 is set in Start, so this ad shows at most once per scene, and not at all
				// if GameOver already cleared the flag.
				if (ConstantsClass.AdStop2) {
					AdMob.showInterstitial ();
					ConstantsClass.AdStop2 = false;
				}
			}
		}
	}
	/*** End OnCollisionEnter***/
}
