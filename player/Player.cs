// The host's part, which Unity plays on a device: it loads a scene of the game on the engine stand-in, plays
// the steps typed on the command line and prints what the screen then shows.
//   dotnet run --project player -- SCENE [click NAME | hold NAME SECONDS | drag NAME X Y | wait SECONDS] ...
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player {
	static int Main (string[] args) {
		Load (args.Length > 0 ? args[0] : "play");
		try {
			for (int i = 1; i < args.Length; i++) {
				string step = args[i];
				if (step == "click") Click (args[++i]);
				else if (step == "hold") Hold (args[++i], Number (args[++i]));
				else if (step == "drag") Drag (args[++i], Number (args[++i]), Number (args[++i]));
				else if (step == "wait") Wait (Number (args[++i]));
				else throw new ArgumentException ("unknown step: " + step);
			}
		} catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException) {
			Console.Error.WriteLine (e is IndexOutOfRangeException ? "a step lacks its values" : e.Message);
			return 1;
		}
		Print ();
		return 0;
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Starts from an empty world and runs the frame at whose end the scene is built.
	public static void Load (string scene) {
		Engine.Reset ();
		Engine.build = Scenes.Build;
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	public static void Wait (float seconds) {
		for (float t = 0; t < seconds; t += Time.deltaTime) Engine.Frame ();
	}

	public static void Click (string name) {
		Press (name);
		Release ();
	}

	public static void Hold (string name, float seconds) {
		Press (name);
		Wait (seconds);
		Release ();
	}

	// Moves the pointer to the world point x, y over eight frames, then lets go.
	public static void Drag (string name, float x, float y) {
		Vector3 from = Press (name);
		for (int i = 1; i <= 8; i++) {
			Point (from + (new Vector3 (x, y, from.z) - from) * (i / 8f));
			Engine.Frame ();
		}
		Release ();
	}

	// Presses on the active object of that name, one that can be clicked first.
	static Vector3 Press (string name) {
		GameObject g = Engine.objects.Where (o => o.name == name && o.activeInHierarchy).OrderBy (o => o.GetComponent<Collider2D> () == null).FirstOrDefault ();
		if (g == null) throw new ArgumentException ("no active object named " + name);
		Point (g.transform.position);
		Engine.pressed = g;
		Engine.Frame ();
		return g.transform.position;
	}

	static void Release () {
		Engine.pressed = null;
		Engine.Frame ();
	}

	static void Point (Vector3 world) {
		Input.mousePosition = Camera.main.WorldToScreenPoint (world);
	}

	// Each active object: where it is, its size, turn and alpha, and whether its sound plays, its animation
	// runs and it can be clicked.
	public static void Print () {
		Console.WriteLine ("scene " + Application.loadedLevelName + ":");
		foreach (GameObject g in Engine.objects.Where (o => o.activeInHierarchy)) {
			Transform t = g.transform;
			string line = "  " + Path (t) + "  at " + F (t.position.x) + ", " + F (t.position.y) + "  scale " + F (t.localScale.x) + "  turn " + F (t.rotation.eulerAngles.z);
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			AudioSource sound = g.GetComponent<AudioSource> ();
			Animator animator = g.GetComponent<Animator> ();
			Collider2D collider = g.GetComponent<Collider2D> ();
			if (sprite != null) line += "  alpha " + F (sprite.color.a);
			if (sound != null && sound.isPlaying) line += "  sound plays";
			if (animator != null && animator.enabled) line += "  animation runs";
			if (collider != null && collider.enabled) line += "  clickable";
			Console.WriteLine (line);
		}
	}

	static string Path (Transform t) {
		return t.parent == null ? t.name : Path (t.parent) + "/" + t.name;
	}

	static string F (float value) {
		return value.ToString ("0.##", CultureInfo.InvariantCulture);
	}
}
