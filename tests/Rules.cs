/*
 * Checks the limits and branches behind the jobs: caps on zooming, ends of paging, the polisher's
 * three slots, a hose dropped off the dirt, show buttons that wait for the car to stop, and a car
 * name with no scene of its own. Each test starts from Play's reset and sets a script field
 * directly where that reaches the case faster.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class Rules : Play {
	[Fact]
	public void ZoomStaysWithinItsLimitsAndNeedsASelection () {
		PlaceSticker ();
		Transform copy = controll_main.cutrongxoay.transform;
		// Six seconds of holding is more than enough to reach each limit: the scale goes up to
		// about 4 and down to about 0.77 to 0.8.
		Player.Hold ("zoom_to", 6);
		Assert.InRange (copy.localScale.x, 4, 4.03f);
		Player.Hold ("zoom_nho", 6);
		Assert.InRange (copy.localScale.x, 0.77f, 0.8f);
		float scale = copy.localScale.x;
		// With no selection, the zoom and turn buttons change nothing and must not throw.
		controll_main.cutrongxoay = null;
		Player.Hold ("zoom_to", 0.5f);
		Player.Hold ("xoay_phai", 0.5f);
		Assert.Equal (scale, copy.localScale.x);
		Assert.Equal (0, copy.rotation.eulerAngles.z);
		Assert.DoesNotContain ("Exception", printed.ToString ());
	}

	[Fact]
	public void PagingStopsAtBothEnds () {
		Player.Load ("trangtri");
		Player.Click ("bt_da");
		Player.Wait (0.2f);
		// "back" on the first page does nothing, and three clicks of "next" stop at the third page
		// while next_back.count reads 3.
		Player.Click ("back");
		Assert.Equal (new[] { "icon1" }, Pages ());
		Assert.Equal (0.5f, Alpha ("back"));
		for (int i = 0; i < 3; i++) Player.Click ("next");
		Assert.Equal (new[] { "icon3" }, Pages ());
		Assert.Equal (3, next_back.count);
		Player.Click ("back");
		Assert.Equal (new[] { "icon2" }, Pages ());
		Assert.Equal (1, Alpha ("next"));
	}

	[Fact]
	public void ThePolisherSnapsToThreeSlots () {
		Player.Load ("xevang");
		// Setting intMouse to 3 opens the polisher at once; a drop snaps to the nearest of -3,
		// -17.3 and -30.5 in x, and y keeps the dropped value.
		Car.GetComponent<controll_nhanvat> ().intMouse = 3;
		Player.Wait (3.2f);
		Transform tool = Get ("maydanh").transform;
		Player.Drag ("maydanh", -8, -8);
		Assert.Equal (-3, tool.position.x);
		Player.Drag ("maydanh", -12, -8);
		Assert.Equal (-17.3f, tool.position.x);
		Player.Drag ("maydanh", -26, -8);
		Assert.Equal (-30.5f, tool.position.x);
		Assert.Equal (-8, tool.position.y);
	}

	[Fact]
	public void AnotherMaskDoesNotCount () {
		Player.Load ("xevang");
		Player.Wait (3);
		Player.Click ("button1");
		Player.Wait (0.5f);
		// Dropped at the polisher's slot, the hose neither plays nor clears any dirt.
		Player.Drag ("voinuoc", -17.3f, -8);
		Assert.False (Plays ("voinuoc"));
		Player.Wait (0.5f);
		Assert.Equal (1, Alpha ("bui"));
	}

	[Fact]
	public void ShowMapAndReplayWaitForTheCarToStop () {
		Player.Load ("show");
		// At one second the car is still driving in, so show, map and replay clicks are all
		// ignored.
		Player.Wait (1);
		Player.Click ("show");
		Player.Click ("bt_map");
		Player.Click ("replay");
		Assert.Equal (1, Alpha ("show"));
		Assert.Null (Get ("Main Camera").transform.parent);
		Assert.False (Get ("map").activeSelf || Plays ("khoidong"));
	}

	[Fact]
	public void AnUnknownCarLoadsNothing () {
		Player.Load ("chonxe");
		// A car object with no scene of its own stores its name but leaves "chonxe" loaded.
		GameObject other = new GameObject ("xetim");
		other.AddComponent<BoxCollider2D> ();
		other.AddComponent<load_xe> ();
		Player.Click ("xetim");
		Player.Wait (1);
		Assert.Equal ("xetim", load_xe.name_car);
		Assert.Equal ("chonxe", Application.loadedLevelName);
	}
}
