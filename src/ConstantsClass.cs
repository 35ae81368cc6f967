/*
 * Game-wide state kept in public static fields that other scripts read and write directly. Static
 * values keep their values across scene loads unless some code resets them. The Start and Update
 * methods are empty.
 */
using UnityEngine;

public class ConstantsClass : MonoBehaviour {

	public static bool isFreeMode = true;

	/// <summary>
	/// WaterAnimation sets this when the water button is tapped. RayCast counts down only while it
	/// is true, and clears it when the fire is out.
	/// </summary>
	public static bool WaterThrowButtonAppeared;

	public static bool isLevelCompleted;
	public static bool isGamePaused;

	public static bool isGameOver;
	public static bool isGameResume = true;

	public static bool AdStop = true;
	public static bool AdStop2 = true;

	public static bool isGameStarted;
	public static bool isEscapeButtonPressed;
	public static bool isObjective = true;
	public static bool raceOn;
	public static bool FireEnd;

	public static bool cube1Parked;
	public static bool cube2Parked;
	public static bool cube3Parked;
	public static bool cube4Parked;

	/// <summary>
	/// PlaneRescueScript and WaterAnimation set this to true.
	/// </summary>
	public static bool NoSteeringNeeded;

	public static float mytime=100f;
	public static string Prefernces=" ";
	public static string PLAYER_PREF_LEVELS_UNLOCKED=" ";
	public static int LevelCounter=1;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
