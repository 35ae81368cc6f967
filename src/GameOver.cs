/*
 * Ends the game as soon as this object hits anything tagged Cone, whatever health remains, by
 * hiding the HUD, showing the game-over dialog and freezing time.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	public GameObject GameOverDialogBox;
	public GameObject PauseButton;
	public GameObject Health;
	public GameObject Controls;
	public GameObject Clock;
	public GameObject MiniMapCamera;

	void Start () 
	{	
	}
	/*** End Start***/
	
	void Update () 
	{	
	}
	/*** End Update***/
	
	void OnCollisionEnter (Collision col)
	{
		Debug.Log("This is OnCollision method for GameOver");
		if(col.gameObject.tag == "Cone")
		{
			Debug.Log("Smashed to the Cones of the Environment");
			Debug.Log("Game over is over and health is 0");	
			Health.SetActive(false);
			PauseButton.SetActive(false);
			Controls.SetActive(false);
			Clock.SetActive(false);
			GameOverDialogBox.SetActive(true);
			MiniMapCamera.SetActive(false);
			ConstantsClass.isGameOver = true;					
			Time.timeScale = 0;	
			// Clearing AdStop2 stops HealthManager from showing its game-over ad later in the same
			// scene.
			if (ConstantsClass.AdStop2) {
				ConstantsClass.AdStop2 = false;
			}
		}
	}
	/*** End OnCollisionEnter***/
}
