/*
 * Plays the game's scenes in the order a player meets them, from the menu "play" through "chonxe",
 * a car scene, "trangtri" and "show". Each test drives the engine only through Player loads,
 * clicks, drags, holds and waits, then checks object state, sprite alpha, colliders, sounds and
 * what was printed. Play's constructor resets every script static before each test, so each one
 * starts from an empty world. Some tests set script statics or fields such as load_xe.name_car or
 * intButton directly, which skips the steps that would set them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job of the game, numbered as in the list of jobs.
public class Jobs : Play {
	[Fact]
	public void Job01_StartKeepsTheMusic () {
		// The music object found in "play" must be the very same object after each scene change,
		// so it is looked up again after each fresh load.
		Player.Load ("play");
		GameObject music = GameObject.Find ("nhacnen");
		Player.Click ("play");
		Assert.Equal ("chonxe", Application.loadedLevelName);
		Assert.Same (music, GameObject.Find ("nhacnen"));
		Player.Load ("play");
		music = GameObject.Find ("nhacnen");
		Player.Click ("chon_trangtri");
		Assert.Equal ("chon_trangtri", Application.loadedLevelName);
		Assert.Same (music, GameObject.Find ("nhacnen"));
	}

	[Fact]
	public void Job02_RateLikeMore () {
		// Each of the three buttons prints an "open" line with its address, and printed collects
		// them in order.
		Player.Load ("play");
		Player.Click ("rate");
		Player.Click ("like");
		Player.Click ("more");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.dortetix.carsalon\n", printed.ToString ());
		Assert.Contains ("open  https://www.facebook.com/ht83com?fref=ts \n", printed.ToString ());
		// The "more" button is still shrunk right after its click.
		Assert.True (Get ("more").transform.localScale.x < 1);
		// The "more" address does not open at once; it shows up only after the half-second wait
		// below.
		Assert.DoesNotContain ("redirect", printed.ToString ());
		Player.Wait (0.5f);
		Assert.Contains ("open http://redirect.example/com.example.carsalon&device=UNITY_ANDROID\n", printed.ToString ());
	}

	[Fact]
	public void Job03_MusicButton () {
		Player.Load ("play");
		Player.Click ("nutnhac");
		Assert.True (Plays ("nutnhac"));
	}

	[Fact]
	public void Job04_ChooseACarAndBack () {
		Player.Load ("chonxe");
		Player.Click ("xedo");
		// The chosen car fades to half alpha and its name is stored as soon as it is clicked.
		Assert.Equal (0.5f, Alpha ("xedo"));
		Assert.Equal ("xedo", load_xe.name_car);
		// The car's own scene loads between 0.4 and 0.5 s after the click, so both waits are
		// needed to pin down that window.
		Player.Wait (0.4f);
		Assert.Equal ("chonxe", Application.loadedLevelName);
		Player.Wait (0.1f);
		Assert.Equal ("xedo", Application.loadedLevelName);
		Player.Load ("play");
		Player.Click ("play");
		GameObject music = GameObject.Find ("nhacnen");
		// In contrast with Job01, going back from "chonxe" to "play" must leave no trace of that
		// music object among the engine's objects.
		Player.Click ("back2");
		Assert.Equal ("play", Application.loadedLevelName);
		Assert.DoesNotContain (music, Engine.objects);
	}

	[Fact]
	public void Job05_TheCarDrivesIn () {
		// On arrival the car plays its driving sound, turns its wheels and shows smoke, and it
		// stops at x = 0 within three seconds.
		Player.Load ("xevang");
		Player.Wait (0.1f);
		Assert.True (Plays ("chay") && Animates ("banhxe_0") && Get ("khoi").activeSelf);
		Assert.Equal (0, Alpha ("nuoc"));
		Player.Wait (3);
		Assert.Equal (0, Car.position.x);
		Assert.False (Plays ("chay") || Animates ("banhxe_0") || Animates ("banhxe_1") || Get ("khoi").activeSelf);
	}

	[Fact]
	public void Job06_GuidedSteps () {
		// At the start only the first step is open: button1 is clickable at full alpha, and the
		// later buttons are disabled at half alpha.
		Player.Load ("xevang");
		Player.Wait (0.1f);
		Assert.True (Clickable ("button1"));
		Assert.Equal (1, Alpha ("button1"));
		Assert.False (Clickable ("button2") || Clickable ("button6"));
		Assert.Equal (0.5f, Alpha ("button2"));
		Assert.False (Get ("mouse1").activeSelf || Get ("mouse2").activeSelf);
		Assert.Equal (0, Alpha ("bui"));
		Player.Click ("button1");
		// The pressed button shrinks, its pointer hint mouse1 shows up between 0.4 and 0.5 s, and
		// by then button1 can no longer be clicked.
		Assert.True (Get ("button1").transform.localScale.x < 1);
		Player.Wait (0.4f);
		Assert.False (Get ("mouse1").activeSelf);
		Player.Wait (0.1f);
		Assert.True (Get ("mouse1").activeSelf);
		Assert.False (Clickable ("button1"));
	}

	/// <summary>
	/// Drags the tool onto a point, away from it and back again, then waits half a second so that
	/// the fades the strokes start can finish.
	/// </summary>
	static void Strokes (string tool, float x, float y, float awayX, float awayY) {
		Player.Drag (tool, x, y);
		Player.Drag (tool, awayX, awayY);
		Player.Drag (tool, x, y);
		Player.Wait (0.5f);
	}

	[Fact]
	public void Job07_CleanAndMendWithTheTools () {
		Player.Load ("xevang");
		// Three seconds lets the car finish driving in before the first step is pressed.
		Player.Wait (3);
		Player.Click ("button1");
		Player.Wait (0.5f);
		// Holding the hose on the car starts its sound and fades the dirt "bui" to 0.5 within half
		// a second; the back-and-forth strokes then bring it to 0 and the water "nuoc" to 1.
		Player.Drag ("voinuoc", 0, 0);
		Assert.True (Plays ("voinuoc"));
		Player.Wait (0.5f);
		Assert.Equal (0.5f, Alpha ("bui"), 3);
		Strokes ("voinuoc", 0, 0, 20, -10);
		Assert.Equal (0, Alpha ("bui"), 3);
		Assert.Equal (1, Alpha ("nuoc"), 3);
		// Finishing a step disables its tool and hint and opens the next button.
		Assert.False (Clickable ("voinuoc") || Get ("mouse1").activeSelf);
		Assert.True (Clickable ("button2"));
		Player.Click ("button2");
		Player.Wait (0.5f);
		// The towel dries the water away again, which opens button3.
		Strokes ("khan", 0, 0, 20, -10);
		Assert.Equal (0, Alpha ("nuoc"), 3);
		Assert.True (Clickable ("button3"));
		Player.Click ("button3");
		Player.Wait (3);
		// Dropped at x = -17 the polisher snaps to the slot at -17.3; moving it to the slot at -3
		// and back makes the shine "bong" fully visible and opens button6.
		Player.Drag ("maydanh", -17, -8);
		Assert.Equal (-17.3f, Get ("maydanh").transform.position.x);
		Player.Drag ("maydanh", -3, -8);
		Player.Drag ("maydanh", -17, -8);
		Player.Wait (0.5f);
		Assert.Equal (1, Alpha ("bong"), 3);
		Assert.True (Clickable ("button6"));
	}

	[Fact]
	public void Job08_DriveToTheDecoration () {
		Player.Load ("xevang");
		Player.Wait (3);
		// Setting intButton to 6 takes the cleaning steps as already done, so button6 can be
		// pressed at once.
		Car.GetComponent<controll_nhanvat> ().intButton = 6;
		Player.Wait (0.1f);
		Player.Click ("button6");
		Assert.True (Plays ("khoidong"));
		// Starting the engine prints a vibrate line; the smoke follows after half a second and the
		// car drives off two seconds after the click.
		Assert.Contains ("vibrate", printed.ToString ());
		Assert.False (Get ("khoi").activeSelf);
		Player.Wait (0.5f);
		Assert.True (Get ("khoi").activeSelf);
		Player.Wait (1.5f);
		Assert.True (Plays ("chay") && Animates ("banhxe_0") && Car.GetComponent<cogiao> ().enabled);
		Player.Wait (4);
		// Six seconds after the click "trangtri" has loaded and the same car object is still
		// there, near x = -40, with the scene it drives into.
		Assert.Equal ("trangtri", Application.loadedLevelName);
		Assert.InRange (Car.position.x, -40, -39);
	}

	[Fact]
	public void Job09_BackToChoosing () {
		Player.Load ("xevang");
		// Either back button returns to "chonxe" and destroys the car object, so nothing is
		// carried over.
		Player.Click ("back");
		Assert.Equal ("chonxe", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("xe"));
		Player.Load ("trangtri");
		Player.Wait (4);
		Player.Click ("back1");
		Assert.Equal ("chonxe", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("xe"));
		// Choosing a car again from "chonxe" still works after coming back, and the car again
		// stops near x = 0 four seconds later.
		DriveToTheDecoration ();
		Player.Wait (4);
		Assert.InRange (Car.position.x, 0, 0.5f);
	}

	[Fact]
	public void Job10_TheCarDrivesIntoTheDecoration () {
		Player.Load ("trangtri");
		Player.Wait (4);
		Assert.InRange (Car.position.x, 0, 0.5f);
		// Once the car has stopped, cogiao.Speed reads 0 and the sounds, wheels and smoke are all
		// off.
		Assert.Equal (0, cogiao.Speed);
		Assert.False (Plays ("chay") || Animates ("banhxe_0") || Animates ("banhxe_1") || Get ("khoi").activeSelf);
	}

	[Fact]
	public void Job11_Panels () {
		// With name_car set to "xedo" before loading, only the matching child of "nut_son" is
		// shown.
		load_xe.name_car = "xedo";
		PlaceSticker ();
		Assert.Equal (new[] { "xedo" }, Get ("nut_son").transform.Cast<Transform> ().Where (t => t.gameObject.activeSelf).Select (t => t.name));
		Player.Click ("exit_1");
		Assert.False (Get ("chinhsua").activeSelf);
		// Opening one panel closes the other: "hinhvui" and "da" take turns showing inside "menu".
		Player.Click ("bt_hinhvui");
		Assert.True (Get ("menu").activeSelf && Get ("hinhvui").activeSelf);
		Assert.False (Get ("da").activeSelf);
		Player.Click ("bt_da");
		Assert.True (Get ("da").activeSelf);
		Assert.False (Get ("hinhvui").activeSelf);
		// Clicking the car's paint button shows the "son" group with the red set and hides the
		// sticker panel.
		Player.Click ("xedo");
		Assert.True (Get ("son").activeSelf && Get ("sondo").activeSelf);
		Assert.False (Get ("da").activeSelf || Get ("sonvang").activeSelf);
		Player.Click ("exit");
		Assert.False (Get ("menu").activeSelf);
		// "reset" hides the paint group again.
		Player.Click ("reset");
		Assert.False (Get ("son").activeSelf);
	}

	[Fact]
	public void Job12_PaintTheCar () {
		load_xe.name_car = "xevang";
		Player.Load ("trangtri");
		Player.Click ("xevang");
		// Picking a colour closes the menu and leaves exactly that child of "son" showing.
		Player.Click ("vang2");
		Assert.False (Get ("menu").activeSelf);
		Assert.Equal (new[] { "vang2" }, Get ("son").transform.Cast<Transform> ().Where (t => t.gameObject.activeSelf).Select (t => t.name));
	}

	[Fact]
	public void Job13_Stickers () {
		PlaceSticker ();
		// Clicking a sticker icon makes a clone under "icon_trangtri" at the icon's height,
		// selects it in controll_main.cutrongxoay, closes the panel and opens the editing bar.
		GameObject copy = GameObject.Find ("tay(Clone)");
		Assert.Same (Get ("icon_trangtri").transform, copy.transform.parent);
		Assert.Equal (Get ("tay1").transform.position.y, copy.transform.position.y);
		Assert.Same (copy, controll_main.cutrongxoay);
		Assert.False (Get ("da").activeSelf);
		Assert.True (Get ("chinhsua").activeSelf);
		Player.Drag ("tay(Clone)", 5, -2);
		Assert.Equal (5, copy.transform.position.x, 3);
		// Clearing the selection first shows that clicking the clone is what selects it again.
		controll_main.cutrongxoay = null;
		Player.Click ("tay(Clone)");
		Assert.Same (copy, controll_main.cutrongxoay);
	}

	[Fact]
	public void Job14_DecorationPieces () {
		Player.Load ("trangtri");
		Player.Drag ("non", 0, 6);
		Transform dau = Get ("dau").transform;
		// Dropping the hat near the head turns on the head's own "non" child, leaves "kinh" off
		// and selects that child.
		Assert.True (dau.FindChild ("non").gameObject.activeSelf);
		Assert.False (dau.FindChild ("kinh").gameObject.activeSelf);
		Assert.Same (dau.FindChild ("non").gameObject, controll_main.cutrongxoay);
		// Each dragged piece ends at its own fixed x: the hat at -20 and the glasses at -14,
		// wherever they were dropped.
		Assert.Equal (-20, Get ("non").transform.position.x);
		Player.Drag ("kinh", 10, -10);
		Assert.Equal (-14, Get ("kinh").transform.position.x);
		// No exception may be printed while pieces are dropped.
		Assert.DoesNotContain ("Exception", printed.ToString ());
	}

	[Fact]
	public void Job15_ZoomAndTurn () {
		PlaceSticker ();
		Transform copy = controll_main.cutrongxoay.transform;
		// Holding zoom_to for 0.5 s takes the scale to 1.34, and 0.25 s of zoom_nho brings it back
		// to 1.16.
		Player.Hold ("zoom_to", 0.5f);
		Assert.Equal (1.34f, copy.localScale.x, 3);
		Player.Hold ("zoom_nho", 0.25f);
		Assert.Equal (1.16f, copy.localScale.x, 3);
		// Turning follows the same numbers in degrees: 0.5 s left gives 34, then 0.25 s right
		// leaves 16.
		Player.Hold ("xoay_trai", 0.5f);
		Assert.Equal (34, copy.rotation.eulerAngles.z, 3);
		Player.Hold ("xoay_phai", 0.25f);
		Assert.Equal (16, copy.rotation.eulerAngles.z, 3);
	}

	[Fact]
	public void Job16_DeleteTheSticker () {
		PlaceSticker ();
		Player.Click ("xoa");
		// Deleting hides load_tay.gm_old and destroys the clone.
		Assert.False (load_tay.gm_old.activeSelf);
		Assert.Null (GameObject.Find ("tay(Clone)"));
	}

	[Fact]
	public void Job17_PageThroughTheIcons () {
		Player.Load ("trangtri");
		Player.Click ("bt_da");
		Player.Wait (0.2f);
		// After 0.2 s the first page shows with "back" faded; each "next" moves one page on,
		// "back" brightens once it can be used, and "next" fades on the last page.
		Assert.Equal (new[] { "icon1" }, Pages ());
		Assert.Equal (0.5f, Alpha ("back"));
		Player.Click ("next");
		Assert.Equal (new[] { "icon2" }, Pages ());
		Assert.Equal (1, Alpha ("back"));
		Player.Click ("next");
		Assert.Equal (new[] { "icon3" }, Pages ());
		Assert.Equal (0.5f, Alpha ("next"));
	}

	[Fact]
	public void Job18_GoToTheShow () {
		PlaceSticker ();
		Player.Wait (4);
		// Going on to the show hides "reset" and moves "icon_trangtri" under the car, so the
		// stickers travel with it.
		Player.Click ("next1");
		Assert.False (Get ("reset").activeSelf);
		Assert.Same (Car, Get ("icon_trangtri").transform.parent);
		Assert.True (Plays ("khoidong"));
		Assert.Contains ("vibrate", printed.ToString ());
		Player.Wait (0.5f);
		Assert.True (Get ("khoi").activeSelf);
		Player.Wait (1.5f);
		Assert.True (Car.GetComponent<car> ().enabled && Plays ("chay"));
		Player.Wait (4);
		Assert.Equal ("show", Application.loadedLevelName);
		Assert.InRange (Car.position.x, -85, -84);
		// In "show" the clone still hangs under the car through "icon_trangtri".
		Assert.Same (Car, GameObject.Find ("tay(Clone)").transform.parent.parent);
	}

	[Fact]
	public void Job19_TheCarArrivesAtTheShow () {
		Player.Load ("show");
		Player.Wait (1);
		// The stars "sao" and the show button stay off while the car drives in, and only turn on
		// once it stops near x = -46.
		Assert.False (Get ("sao").activeSelf || Clickable ("show"));
		Player.Wait (3.5f);
		Assert.InRange (Car.position.x, -46, -45.5f);
		Assert.False (Plays ("chay") || Animates ("banhxe_0") || Get ("khoi").activeSelf);
		Assert.True (Get ("sao").activeSelf && Clickable ("show"));
	}

	[Fact]
	public void Job20_TheShow () {
		Player.Load ("show");
		Player.Wait (4.5f);
		// Starting the show fades its button, puts the camera under the car so it follows, hides
		// the stars and fades "bt_map".
		Player.Click ("show");
		Assert.Equal (0.5f, Alpha ("show"));
		Assert.Same (Car, Get ("Main Camera").transform.parent);
		Assert.True (Plays ("khoidong") && Get ("khoi").activeSelf);
		Assert.False (Get ("sao").activeSelf);
		Player.Wait (2);
		Assert.True (Plays ("chay") && Animates ("banhxe_0"));
		Assert.Equal (0.5f, Alpha ("bt_map"));
		Player.Wait (12);
		// Fourteen seconds after the click the car stops near x = 10, and only then are "bt_map"
		// and "replay" clickable at full alpha.
		Assert.InRange (Car.position.x, 10, 10.2f);
		Assert.False (Animates ("banhxe_0") || Plays ("chay"));
		Assert.True (Clickable ("bt_map") && Clickable ("replay"));
		Assert.Equal (1, Alpha ("bt_map"));
		Assert.Equal (1, Alpha ("replay"));
	}

	/// <summary>
	/// The names of the backgrounds "1", "3" and "4" that are showing.
	/// </summary>
	static string[] Backgrounds () {
		return new[] { "1", "3", "4" }.Where (name => Get (name).activeSelf).ToArray ();
	}

	[Fact]
	public void Job21_TheMap () {
		PlayToShowEnd ();
		Player.Click ("bt_map");
		Assert.True (Get ("map").activeSelf);
		Player.Click ("icon1");
		// Each map icon shows only its own background; clicking the icon of the background already
		// showing hides them all.
		Assert.Equal (new[] { "1" }, Backgrounds ());
		Player.Click ("icon4");
		Assert.Equal (new[] { "4" }, Backgrounds ());
		Player.Click ("icon3");
		Assert.Equal (new[] { "3" }, Backgrounds ());
		Player.Click ("icon3");
		Assert.Empty (Backgrounds ());
		Player.Click ("exit");
		Assert.False (Get ("map").activeSelf);
	}

	[Fact]
	public void Job22_Replay () {
		PlayToShowEnd ();
		GameObject music = GameObject.Find ("nhacnen");
		Assert.NotNull (GameObject.Find ("icon_trangtri"));
		// Replaying takes the camera off the car again.
		Player.Click ("replay");
		Assert.Null (Get ("Main Camera").transform.parent);
		Player.Wait (2);
		Assert.True (show_hang.kt);
		// One second later the car is 10 units further on, the same as the car.Speed checked once
		// "play" is back.
		float x = Car.position.x;
		Player.Wait (1);
		Assert.Equal (x + 10, Car.position.x, 3);
		Player.Wait (3);
		Assert.Equal ("play", Application.loadedLevelName);
		// Back in "play" the old music object, the car and "icon_trangtri" are all gone, and both
		// speeds are at their starting values.
		Assert.DoesNotContain (music, Engine.objects);
		Assert.Null (GameObject.Find ("xe") ?? GameObject.Find ("icon_trangtri"));
		Assert.Equal (10, car.Speed);
		Assert.Equal (11, cogiao.Speed);
		Assert.False (show_hang.kt);
	}

	[Fact]
	public void Job23_CornerAnchors () {
		Player.Load ("play");
		Transform cam = Get ("Main Camera").transform;
		Player.Wait (0.1f);
		// The music button is held at a fixed offset from the camera: moving the camera by 10 in x
		// moves it from 32.5 to 42.5.
		Assert.Equal (32.5f, Get ("nutnhac").transform.position.x);
		Assert.Equal (17, Get ("nutnhac").transform.position.y);
		cam.position = new Vector3 (10, 5, -10);
		Player.Wait (0.1f);
		Assert.Equal (42.5f, Get ("nutnhac").transform.position.x);
		Player.Load ("xevang");
		cam = Get ("Main Camera").transform;
		cam.position = new Vector3 (10, 5, -10);
		Player.Wait (0.1f);
		Assert.Equal (-21.5f, Get ("back").transform.position.x);
		Assert.Equal (21, Get ("back").transform.position.y);
		// With marginTopLeft.zooming set, the camera moves but "back" stays at -21.5.
		marginTopLeft.zooming = true;
		cam.position = new Vector3 (0, 0, -10);
		Player.Wait (0.1f);
		Assert.Equal (-21.5f, Get ("back").transform.position.x);
	}

	[Fact]
	public void Job24_ButtonAndSceneryEffects () {
		Player.Load ("play");
		Player.Click ("rate");
		// A clicked button shrinks to between 0.5 and 0.9 and is back at full size 0.2 s later.
		Assert.InRange (Get ("rate").transform.localScale.x, 0.5f, 0.9f);
		Player.Wait (0.2f);
		Assert.Equal (1, Get ("rate").transform.localScale.x, 3);
		// One second after the logo is clicked it sits at scale 1.6 at (6.8, 7.6) and the cloud
		// "may" is showing; a second later the cloud has reached local x = -34 and is hidden.
		Player.Click ("logo");
		Player.Wait (1);
		Assert.Equal (1.6f, Get ("logo").transform.localScale.x, 3);
		Assert.Equal (6.8f, Get ("logo").transform.position.x, 3);
		Assert.Equal (7.6f, Get ("logo").transform.position.y, 3);
		Assert.True (Get ("may").activeSelf);
		Player.Wait (1);
		Assert.Equal (-34, Get ("may").transform.localPosition.x);
		Assert.False (Get ("may").activeSelf);
		Player.Load ("play");
		// With dichuyen.Speed set to 3 the cloud is hidden within 1.5 s.
		Get ("may").GetComponent<dichuyen> ().Speed = 3;
		Player.Wait (1.5f);
		Assert.False (Get ("may").activeSelf);
		Player.Load ("xevang");
		Player.Wait (0.1f);
		Renderer smoke = Get ("khoi").GetComponent<Renderer> ();
		// The smoke is drawn with sorting order 5 on the layer named "5".
		Assert.Equal (5, smoke.sortingOrder);
		Assert.Equal ("5", smoke.sortingLayerName);
	}
}
