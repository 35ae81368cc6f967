using UnityEngine;

public class cube1RayCast : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        RaycastHit hit;//if we hit something with our raycast
        Vector3 down = transform.TransformDirection(Vector3.down);//tells the rays of our code wher to hit at 
        Debug.DrawRay(transform.position, down * 100, Color.cyan);//Defines the Ray color and position
        // Only the first collider within 100 units below the cube counts, so anything in between
        // hides the spot.
        if (Physics.Raycast(transform.position, down, out hit, 100) && (hit.collider.gameObject.tag == "parkingPlace"))
        {
            Debug.Log("Hit to the parking place   Cube 1");
            // Never reset here; once set it stays true.
            ConstantsClass.cube1Parked = true; //With the help of this , we can differentiate with 2 cubes by using if and else 
            Debug.Log("Cube1" + ConstantsClass.cube1Parked);
        }
    }
}
