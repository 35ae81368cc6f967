/*
 * On a left click or touch, casts a ray from the HUD camera through the pointer. If the ray hits
 * the collider tagged "WaterThrowButton", it sets the shared flag that starts RayCast's countdown.
 * It then hides the popup and the button, and shows the fire bar, the joystick and the water.
 */
using UnityEngine;

public class WaterAnimation : MonoBehaviour {

	public Camera HUDCamera;
	public GameObject WaterThrowButton;
	public GameObject Joystick,Water;
	public GameObject Clock;
	public GameObject Controls;
	public GameObject Health;
	public GameObject PauseButton;
	public GameObject PopUpForWaterAnimation;
	public GameObject FireBar;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		if (Input.GetMouseButtonDown (0)) {

			RaycastHit hit;
			
			Ray ray = HUDCamera.ScreenPointToRay(Input.mousePosition);

			// Only the first collider hit is checked, so anything in front of the button blocks
			// the tap.
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.tag == "WaterThrowButton")
				{
					Debug.Log ("Ray hit to the Water Throw Button");
					ConstantsClass.WaterThrowButtonAppeared = true;
					PopUpForWaterAnimation.SetActive(false);
					FireBar.SetActive (true);
					WaterThrowButton.SetActive(false);
					Joystick.SetActive(true);
					Water.SetActive(true);
					ConstantsClass.NoSteeringNeeded = true;
				}
			}
		}
	
	}
}
