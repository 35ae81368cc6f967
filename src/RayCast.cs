/*
 * While the shared water flag is set, casts a 50-unit ray each frame along this object's local
 * backward direction. Time counts down only while that ray hits a "Col" collider. As the whole
 * seconds left drop, the fire objects are switched off one by one. At zero it clears the flag,
 * sets FireEnd and hides the main fire.
 */
using UnityEngine;

public class RayCast : MonoBehaviour {

	public GameObject Fire8,Fire7,Fire6,Fire5,Fire4,Fire3,Fire2,Fire1,Fire0,Fire;


	/// <summary>
	/// Seconds left, floored. It keeps its last value between frames, so the checks below keep
	/// seeing it on later hits.
	/// </summary>
	float CounterC=10f;
	float counter=10f;

	// Use this for initialization
	void Start () {

		// Ten seconds of hitting "Col" are needed to put the fire out.
		counter = 10;

	}

	// Update is called once per frame
	void Update ()
	{

			if(ConstantsClass.WaterThrowButtonAppeared)
			{

				RaycastHit hit;
				Vector3 forward = transform.TransformDirection(Vector3.forward);
				Debug.DrawRay(transform.position, -forward * 50, Color.green);


				if(Physics.Raycast(transform.position, -forward, out hit, 50))
				{
					if(hit.collider.tag == "Col")
					{

					counter -= Time.deltaTime;
					// The % 60 leaves any value under 60 unchanged, so a counter of 8.7 gives a
					// CounterC of 8.
					CounterC = (counter ) % 60;
					CounterC = Mathf.Floor (CounterC);
					
					Debug.Log (CounterC + "CounterC");
					
					if (CounterC == 9f) {
						Fire8.SetActive (false);
						
					}
					
				}

					// This check and the ones below run on any ray hit, not only on "Col", and use
					// the last floored value.
					if(CounterC ==8f)
					{

						Fire7.SetActive (false);
				}

					if (CounterC ==6f) {

						Fire6.SetActive (false);
				}

					if (CounterC ==5f) {

						Fire5.SetActive (false);
				}

				if(CounterC ==4f)
				{

						Fire4.SetActive (false);
				}

				if(CounterC ==3f)
				{

						Fire3.SetActive (false);
				}
				if(CounterC ==2f)
				{
						Fire2.SetActive (false);
				
				}
				if(CounterC ==1f)
				{
						Fire1.SetActive (false);

				}
				// Reached while the counter is in [0,1). Clearing the flag stops all later
				// raycasts and counting.
				if(CounterC ==0f)
				{
					Fire0.SetActive (false);
					Debug.Log ("Counter 0");
							ConstantsClass.WaterThrowButtonAppeared = false;
							
							
							ConstantsClass.FireEnd = true;
					Fire.SetActive (false);

				}

				}

			}

	}
}
