using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the player's scenes with the real scripts, from an empty world and with the scripts'
// statics as a new process has them; what the engine prints is kept in printed.
public abstract class Play {
	protected readonly StringWriter printed = new StringWriter ();
	static readonly (FieldInfo, object)[] fresh = typeof (car).Assembly.GetTypes ()
		.SelectMany (type => type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (field => !field.IsLiteral && !field.IsInitOnly).Select (field => (field, field.GetValue (null))).ToArray ();

	protected Play () {
		foreach (var (field, value) in fresh) field.SetValue (null, value);
		Console.SetOut (printed);
	}

	// The object of that name, active or not.
	protected static GameObject Get (string name) {
		return Engine.objects.First (g => g.name == name);
	}

	protected static Transform Car {
		get { return Get ("xe").transform; }
	}

	protected static float Alpha (string name) {
		return Get (name).GetComponent<SpriteRenderer> ().color.a;
	}

	protected static bool Clickable (string name) {
		return Get (name).GetComponent<Collider2D> ().enabled;
	}

	protected static bool Plays (string name) {
		return Get (name).GetComponent<AudioSource> ().isPlaying;
	}

	protected static bool Animates (string name) {
		return Get (name).GetComponent<Animator> ().enabled;
	}

	// The sticker pages that show.
	protected static string[] Pages () {
		return new[] { "icon1", "icon2", "icon3" }.Where (name => Get (name).activeSelf).ToArray ();
	}

	protected static void PlaceSticker () {
		Player.Load ("trangtri");
		Player.Click ("bt_da");
		Player.Wait (0.2f);
		Player.Click ("tay1");
	}

	// From chonxe through the yellow car's scene, its steps taken as done, until trangtri has loaded.
	protected static void DriveToTheDecoration () {
		Player.Click ("xevang");
		Player.Wait (3.5f);
		Car.GetComponent<controll_nhanvat> ().intButton = 6;
		Player.Wait (0.1f);
		Player.Click ("button6");
		Player.Wait (10);
	}

	// From the menu through a car scene and trangtri to the end of the show.
	protected static void PlayToShowEnd () {
		Player.Load ("play");
		Player.Click ("play");
		DriveToTheDecoration ();
		Player.Click ("next1");
		Player.Wait (11);
		Player.Click ("show");
		Player.Wait (14);
	}
}
