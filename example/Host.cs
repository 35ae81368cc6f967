// The host: it plays the part of the Unity editor and player. It lays out each scene in code, as
// its scene file would, with blank placeholders and no art, and runs frames and input from the
// commands read on standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Host {

	static readonly string[] Scenes = { "MainMenu", "PlayModeSelection", "LevelSelection", "FreeMode",
		"Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10" };

	// Where two scripts name one thing differently, the field on the left gets the object on the right.
	static readonly Dictionary<string, string> sameObject = new Dictionary<string, string> {
		{ "GameOver", "GameOverDialogBox" }, { "MinMapCam", "MiniMapCamera" }, { "SmoothFollowCamera", "SmoothFollow" },
		{ "PopUpForWaterThrowAnimation", "PopUpForWaterAnimation" }, { "WaterThrowButton1", "WaterThrowButton" },
		{ "PlayerControls", "Player" }
	};
	static readonly Type[] wiredTypes = { typeof (GameObject), typeof (Camera), typeof (TextMesh), typeof (AudioClip) };
	static int buttonCount;

	public static void Main () {
		Run (Console.In);
	}

	public static void Run (TextReader input) {
		Engine.Start (Scenes, LayOut);
		string line;
		while (!Engine.quit && (line = input.ReadLine ()) != null)
			Do (line.Trim ());
	}

	// Runs one command. Only the frames of wait take time; the others are of no length.
	public static void Do (string line) {
		string[] words = line.Split (new [] { ' ' }, 2);
		string argument = words.Length > 1 ? words [1] : "";
		var named = GameObject.Find (argument);
		var truck = GameObject.Find ("Truck");
		var other = Engine.objects.Find (o => o.tag == argument);
		float seconds;
		if (words [0] == "click" && named != null) {
			Input.mousePosition = named.transform.position;
			Input.mouseButtonDown = 0;
			Engine.Frame (0);
		} else if (line == "escape") {
			Input.keyDown = KeyCode.Escape;
			Engine.Frame (0);
		} else if (words [0] == "wait" && float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (int frame = (int)Math.Round (seconds * 10); frame > 0; frame--)
				Engine.Frame (0.1f);
		} else if (words [0] == "hit" && truck != null && other != null) {
			truck.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			Engine.Frame (0);
		} else if (words [0] == "drive" && truck != null && named != null) {
			truck.transform.position = named.transform.position;
			named.SendMessage ("OnTriggerEnter", truck.GetComponent<Collider> ());
			Engine.Frame (0);
		} else if (line == "show") {
			Show ();
		} else {
			Console.WriteLine ("unknown command or object: " + line);
		}
	}

	static void Show () {
		Console.WriteLine ("scene " + Scenes [Application.loadedLevel] + " timeScale " + Time.timeScale);
		foreach (var o in Engine.objects) {
			var source = o.GetComponent<AudioSource> ();
			var textMesh = o.GetComponent<TextMesh> ();
			Console.WriteLine (o.name + (o.activeInHierarchy ? " on" : " off") + (source != null && source.isPlaying ? " playing" : "")
				+ (textMesh != null ? " " + textMesh.text : ""));
		}
		foreach (var pref in PlayerPrefs.saved)
			Console.WriteLine ("pref " + pref.Key + "=" + pref.Value);
	}

	static void LayOut (string scene) {
		buttonCount = 0;
		string hidden = "";
		if (scene == "MainMenu") {
			WithAudio (scene).AddComponent<MainMenu> ();
			Buttons (null, "MusicOnButton MusicOffButton SoundOnButton SoundOffButton RateUsButton MoreAppsButton NextButton FreeMode CareerMode BackButton");
			Buttons (Make ("ExitWindow"), "NoButton YesButton");
			hidden = "ExitWindow";
		} else if (scene == "PlayModeSelection") {
			WithAudio (scene).AddComponent<PlayModeScript> ();
			Buttons (null, "FreeMode CareerMode BackButton");
		} else if (scene == "LevelSelection") {
			WithAudio (scene).AddComponent<ChangeMissionScript> ();
			Make ("MainCamera", null, "MainCamera").AddComponent<Camera> ();
			var levels = Make ("levels");
			for (int level = 1; level <= 10; level++) {
				var entry = Make ("Entry" + level, levels);
				Button (Make ("Level" + level, entry, "Level" + level));
				Make ("Lock" + level, entry);
			}
			Buttons (null, "BackBtn NextB");
			hidden = "LoadingView";
		} else if (scene == "FreeMode") {
			Make (scene).AddComponent<FreeModePauseButtonScript> ();
			WithAudio ("Music").AddComponent<MusicControl> ();
			Buttons (null, "PauseButton");
			Buttons (Make ("PauseDialogBox"), "ResumeButton HomeButton NextButton RetryButton");
			hidden = "PauseDialogBox";
		} else if (scene.StartsWith ("Level")) {
			var level = Make ("Level");
			level.AddComponent<LevelAccomplished> ();
			level.AddComponent<TimeCounter> ().mytime = 200;
			level.AddComponent<PauseButtonScript> ();
			level.AddComponent<WaterAnimation> ();
			WithAudio ("Music").AddComponent<MusicControl> ();
			Buttons (null, "PauseButton WaterThrowButton");
			Buttons (Make ("PauseDialogBox"), "ResumeButton HomeButton NextButton RetryButton");
			Buttons (Make ("GameOverDialogBox"), "RetryButton HomeButton");
			Buttons (Make ("LevelCompleteDialogBox"), "NextButton");
			Make ("TimerTextMesh", Make ("Clock")).AddComponent<TextMesh> ();
			var health = Make ("Health");
			foreach (string step in "250 200 150 100 50".Split (' '))
				Make ("Health" + step, health);
			// The world: the truck with a corner at each side, Truck2 at the plane with the fire
			// behind it, the plane's trigger, and the parking trigger above a spot that takes all
			// four corners.
			var truck = Box ("Truck", "Bus", null, 0, 1, 0);
			truck.AddComponent<HealthManager> ();
			truck.AddComponent<GameOver> ();
			Make ("Corner1", truck).AddComponent<cube1RayCast> ().transform.position = new Vector3 (-1, 1, -2);
			Make ("Corner2", truck).AddComponent<cube2RayCast> ().transform.position = new Vector3 (1, 1, -2);
			Make ("Corner3", truck).AddComponent<cube3RayCast> ().transform.position = new Vector3 (-1, 1, 2);
			Make ("Corner4", truck).AddComponent<cube4RayCast> ().transform.position = new Vector3 (1, 1, 2);
			Make ("Truck2").AddComponent<RayCast> ().transform.position = new Vector3 (0, 1, 50);
			var fire = Box ("Fire", "Col", null, 0, 1, 30);
			for (int flame = 0; flame <= 8; flame++)
				Make ("Fire" + flame, fire);
			Box ("PlaneRescue", "Untagged", Make ("Target").AddComponent<TargetScript> ().gameObject, 50, 1, 0).AddComponent<PlaneRescueScript> ();
			Box ("Parking", "Untagged", null, 100, 1, 0).AddComponent<ParkingScript> ();
			Box ("parkingPlace", "parkingPlace", null, 100, -1, 0).GetComponent<BoxCollider> ().size = new Vector3 (4, 1, 6);
			Make ("EnvColliders", null, "EnvColliders");
			Make ("Cone", null, "Cone");
			hidden = "PauseDialogBox GameOverDialogBox LevelCompleteDialogBox WaterThrowButton PopUpForWaterAnimation Truck2 Water"
				+ " Health200 Health150 Health100 Health50 ParkingFlash Joystick FireBar AnimationShowingCamera Controls HudLayer"
				+ " Objective Path Player";
		}
		Wire ();
		string[] hiddenNames = hidden.Split (' ');
		foreach (var o in Engine.objects) {
			if (Array.IndexOf (hiddenNames, o.name) >= 0)
				o.SetActive (false);
		}
	}

	// Gives each public field of each script the scene's object of the field's name, made blank
	// where the layout has none. The scripts' cameras sit at z = 0 and look along +z.
	static void Wire () {
		foreach (var o in Engine.objects.ToArray ()) {
			foreach (var script in o.GetComponents<MonoBehaviour> ()) {
				foreach (var field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
					string name = sameObject.ContainsKey (field.Name) ? sameObject [field.Name] : field.Name;
					if (Array.IndexOf (wiredTypes, field.FieldType) < 0)
						continue;
					if (field.FieldType == typeof (AudioClip)) {
						field.SetValue (script, new AudioClip { name = name });
						continue;
					}
					var target = Engine.objects.Find (g => g.name == name) ?? Make (name);
					field.SetValue (script, field.FieldType == typeof (GameObject) ? target
						: target.GetComponent (field.FieldType) ?? target.AddComponent (field.FieldType));
				}
			}
		}
	}

	static GameObject Make (string name, GameObject parent = null, string tag = "Untagged") {
		var o = new GameObject (name) { tag = tag };
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Box (string name, string tag, GameObject parent, float x, float y, float z) {
		var o = Make (name, parent, tag);
		o.transform.position = new Vector3 (x, y, z);
		o.AddComponent<BoxCollider> ();
		return o;
	}

	static GameObject WithAudio (string name) {
		var o = Make (name);
		o.AddComponent<AudioSource> ();
		return o;
	}

	// Buttons stand apart from the world in a row at z = 10, so a click's ray meets only them.
	static GameObject Button (GameObject button) {
		button.transform.position = new Vector3 (1000 + 10 * buttonCount++, 1000, 10);
		return button;
	}

	// Each button is named like the tag that its script checks, and has a collider.
	static void Buttons (GameObject dialog, string names) {
		foreach (string name in names.Split (' '))
			Button (Make (name, dialog, name)).AddComponent<BoxCollider> ();
	}
}
