/*
 * Each frame casts a 100-unit ray along this object's local down direction. When it hits a
 * "parkingPlace" collider, sets cube4Parked to true. Nothing here clears the flag, so it stays
 * true after the object moves away.
 */
using UnityEngine;

public class cube4RayCast : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		Vector3 down = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position, down * 100, Color.red);


		if(Physics.Raycast(transform.position, down, out hit, 100)) {
			if (hit.collider.gameObject.tag == "parkingPlace") {
				Debug.Log ("Hit to the parking place  cube 4");

				ConstantsClass.cube4Parked = true;
				Debug.Log ("Cube4" + ConstantsClass.cube4Parked);
			}
		}
	}
}
