using UnityEngine;

public class cube2RayCast : MonoBehaviour {
    // Use this for initialization
    void Start () {
	        }
	
	// Update is called once per frame
	void Update () {
        RaycastHit hit;//if we hit something with our raycast
        Vector3 down = transform.TransformDirection(Vector3.down);//tells the rays of our code wher to hit at 
        Debug.DrawRay(transform.position, down * 100, Color.green);//Defines the Ray color and position
        // Only the nearest collider within 100 units straight down counts; something in between
        // blocks detection.
        if (Physics.Raycast(transform.position, down, out hit, 100) && (hit.collider.gameObject.tag == "parkingPlace"))
        {
            Debug.Log("Hit to the parking place cube 2");
            // Never cleared here, so it stays true afterwards.
            ConstantsClass.cube2Parked = true; //With the help of this , we can differentiate with 2 cubes by using if and else 
            Debug.Log("Cube2" + ConstantsClass.cube2Parked);
        }
    }
}
