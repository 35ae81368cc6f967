using UnityEngine;

/// <summary>
/// Holds the number of the current target. PlaneRescueScript, on a child of this object, moves it
/// on to the next target when the truck reaches the plane.
/// </summary>
public class TargetScript : MonoBehaviour {

	public int targetNum;

	public void setTargetNum () {
		targetNum++;
	}
}
