/*
 * When a collider tagged "Bus" enters this trigger, hides this object and the parking circle and
 * shows the parking flash.
 */
using UnityEngine;

public class ParkingScript : MonoBehaviour {

	public GameObject ParkingCircle;
	public GameObject ParkingFlash;

	void Start () {

	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider C)
	{

		if(C.gameObject.tag == "Bus")
		{
			gameObject.SetActive(false);
			ParkingCircle.SetActive (false);
			ParkingFlash.SetActive (true);
		}
	}

}
