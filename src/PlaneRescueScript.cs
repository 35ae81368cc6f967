/*
 * A trigger that, when a collider tagged "Bus" enters, advances the parent's TargetScript and
 * switches from driving to the water-throwing phase. It hides the follow and minimap cameras, the
 * plane cube, the controls, the parking flash and the first truck. It then shows the second truck,
 * the animation camera, the player controls, the water button and its popup.
 */
using UnityEngine;

public class PlaneRescueScript : MonoBehaviour {

	public GameObject Truck;
	public GameObject Truck2;
	public TargetScript targetScript;
	public GameObject WaterThrowButton;
	public GameObject Controls;
	public GameObject PopUpForWaterThrowAnimation;
	public GameObject Health;
	public GameObject SmoothFollowCamera;
	public GameObject AnimationShowingCamera;
	public GameObject ParkingFlash;
	public GameObject PlayerControls;
	public GameObject AeroPlaneCube;
	public GameObject MinMapCam;

	// Use this for initialization
	void Start () {

		// Looks up the component by its string type name on the parent, which replaces any value
		// assigned in the Inspector.
		targetScript =(TargetScript)transform.parent.GetComponent ("TargetScript");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider C)
	{

		if(C.gameObject.tag == "Bus")
		{
			targetScript.setTargetNum();
			// An inactive object gets no trigger callbacks, so this switch runs once for each
			// activation.
			gameObject.SetActive(false);
			SmoothFollowCamera.SetActive (false);
			MinMapCam.SetActive (false);
			AeroPlaneCube.SetActive (false);
			Controls.SetActive(false);
			ParkingFlash.SetActive(false);
			Truck.SetActive(false);
			Truck2.SetActive(true);

			AnimationShowingCamera.SetActive(true);
			PlayerControls.SetActive(true);
			WaterThrowButton.SetActive(true);
			PopUpForWaterThrowAnimation.SetActive(true);
			ConstantsClass.NoSteeringNeeded = true;
		}

	}
}
