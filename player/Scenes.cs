// The game's scenes as the player builds them, in place of Unity's scene files and art, which are not here:
// only the objects, names, tags, children, components and values that the scripts look up or that their
// jobs need. Art is a blank sprite, each sound a silent clip. The screen shows x -35.5 to 35.5, y -20 to 20.
using UnityEngine;

public static class Scenes {
	static readonly string[] colours = { "vang", "do", "xanh", "hong" };

	// chon_trangtri, which play.cs loads, holds nothing that src/ names: it stays empty.
	public static void Build (string level) {
		// Engine calls this with the level name at the end of the frame that loaded it; the names
		// tested here never overlap, so at most one builder runs, and any other name builds
		// nothing.
		if (level == "play") Menu ();
		if (level == "chonxe") ChooseCar ();
		if (level == "xevang" || level == "xedo" || level == "xexanh" || level == "xehong") CarScene ();
		if (level == "trangtri") Decoration ();
		if (level == "show") Show ();
	}

	static void Menu () {
		MainCamera ();
		// Looping keeps isPlaying true past the 60-second length of this clip.
		AudioSource music = Sound (Add ("nhacnen", 0, 0), 60);
		music.loop = true;
		music.Play ();
		GameObject play = Button ("play", 0, 0);
		play.AddComponent<load_Scene> ();
		play.AddComponent<hieuung_button> ();
		Button ("chon_trangtri", 0, -6).AddComponent<play> ();
		foreach (string name in new[] { "rate", "like" }) {
			GameObject button = Button (name, name == "rate" ? -10 : 0, -14);
			button.AddComponent<rate> ();
			button.AddComponent<hieuung_button> ();
		}
		Button ("more", 10, -14).AddComponent<more> ();
		// It shares 0, 0 with play, but Player's Press takes the first active object with that
		// name, so lookups by name don't collide.
		GameObject nutnhac = Button ("nutnhac", 0, 0);
		nutnhac.AddComponent<chaynhac_button> ();
		Sound (nutnhac, 0.5f);
		marginTopRight corner = nutnhac.AddComponent<marginTopRight> ();
		corner.marginTop = 3;
		corner.marginRight = 3;
		GameObject logo = Button ("logo", 0, 10);
		logo.AddComponent<zoom_to> ().zoom = logo;
		GameObject cloud = Sprite ("may", -30, 14);
		cloud.transform.localScale = new Vector3 (2.7f, 1, 1);
		cloud.AddComponent<dichuyen> ().Speed = 2;
	}

	static void ChooseCar () {
		MainCamera ();
		Button ("back2", -30, 16).AddComponent<load_Scene> ();
		for (int i = 0; i < 4; i++) {
			// The four cars sit at x -21, -7, 7 and 21, matching the order of colours.
			GameObject car = Button ("xe" + colours[i], -21 + 14 * i, 0);
			car.AddComponent<load_xe> ();
			car.AddComponent<hieuung_button> ();
		}
	}

	// The car drives in; each tool button (button1-3) shows a hint (mouse1-3) holding its tool, whose
	// strokes over a mask finish the step and unlock the next button, then button6 drives to trangtri.
	static void CarScene () {
		MainCamera ();
		GameObject xe = Car (-30);
		// Car leaves its scripts off, and Engine sends Start only to enabled scripts, so these two
		// start on the first frame after the build.
		xe.GetComponent<divao> ().enabled = true;
		xe.GetComponent<controll_nhanvat> ().enabled = true;
		// FindChild looks only at direct children, so the masks must be reached through ban, where
		// Car put them.
		Transform ban = xe.transform.FindChild ("ban");
		GameObject bui = ban.FindChild ("bui").gameObject, nuoc = ban.FindChild ("nuoc").gameObject;
		GameObject vet = ban.FindChild ("vet").gameObject, bong = ban.FindChild ("bong").gameObject;
		for (int i = 1; i <= 3; i++) {
			// The buttons land at x -25, -20 and -15; intMouse i ties each one to hint mousei.
			button_enabled button = Button ("button" + i, -30 + 5 * i, -16).AddComponent<button_enabled> ();
			button.gameObject.tag = "Button";
			button.intMouse = i;
		}
		GameObject button6 = Button ("button6", 25, -16);
		button6.tag = "Button";
		button6.AddComponent<load_Scene> ();
		// The tool is a child of its hint at 0, 0, so it sits at the hint's 20, -10, and hiding
		// the hint hides the tool.
		collider_mask voinuoc = Tool ("voinuoc", Hint (1, 20, -10), 0, 0).AddComponent<collider_mask> ();
		voinuoc.gameObject.AddComponent<lb_drag> ();
		Mask (voinuoc, bui, nuoc, 2);
		collider_animation_mask khan = Tool ("khan", Hint (2, 20, -10), 0, 0).AddComponent<collider_animation_mask> ();
		khan.gameObject.AddComponent<lb_drag1> ();
		khan.maskObj = nuoc;
		khan.countCollision = 2;
		khan.fromToFade = new Vector2 (1, 0);
		khan.intButton = 3;
		// Local -3, -8 inside a hint at 0, 0 puts this tool at world -3, -8.
		GameObject maydanh = Tool ("maydanh", Hint (3, 0, 0), -3, -8);
		// With its collider off, Engine sends it neither OnMouseDown nor OnTriggerEnter2D until
		// the collider is enabled again.
		maydanh.GetComponent<BoxCollider2D> ().enabled = false;
		maydanh.AddComponent<lb_drag_x> ();
		Mask (maydanh.AddComponent<collider_mask> (), vet, bong, 6);
		GameObject back = Button ("back", 0, 0);
		back.AddComponent<load_Scene> ();
		marginTopLeft corner = back.AddComponent<marginTopLeft> ();
		corner.marginTop = 4;
		corner.marginLeft = 4;
	}

	static void Decoration () {
		MainCamera ();
		// A root object outlives a level load only if it is kept, so a car is built here only when
		// none came along, for example when this level is loaded first.
		if (GameObject.Find ("xe") == null) Car (-40).GetComponent<cogiao> ().enabled = true;
		Add ("controll", 0, 0).AddComponent<controll_main> ();
		// Pieces lie in nen/khung; dropped on dau they show dau's child of the same name.
		GameObject khung = Add ("khung", 0, 0, Add ("nen", 0, 0));
		// A 1 x 1 box scaled 8 x 2 at 0, 6 spans x -4 to 4 and y 5 to 7.
		GameObject dau = Button ("dau", 0, 6, Add ("icon_trangtri", 0, 0));
		dau.transform.localScale = new Vector3 (8, 2, 1);
		foreach (string name in new[] { "non", "kinh" }) {
			GameObject piece = Button (name, name == "non" ? -20 : -14, -10, khung);
			piece.AddComponent<checking_trangtri> ();
			piece.AddComponent<lb_drag> ();
			// GameObject.Find skips this hidden child, but Transform.FindChild still finds it.
			Hidden (Sprite (name, 0, 0, dau));
		}
		// The sticker that click_icon_tay copies, kept out of the scene.
		GameObject tay = Hidden (Button ("tay", 0, 0));
		tay.AddComponent<add_parent> ();
		tay.AddComponent<load_tay> ();
		tay.AddComponent<lb_drag> ();
		GameObject chinhsua = Hidden (Add ("chinhsua", 0, -17));
		string[] tools = { "zoom_to", "zoom_nho", "xoay_trai", "xoay_phai", "xoa", "exit_1" };
		// Local x -10 + 4i places the six tools at -10, -6, -2, 2, 6 and 10; the first four get
		// click_test.
		for (int i = 0; i < tools.Length; i++) {
			GameObject tool = Button (tools[i], -10 + 4 * i, 0, chinhsua);
			if (i < 4) tool.AddComponent<click_test> ();
		}
		// FindChild works while chinhsua is inactive, where GameObject.Find would return null.
		chinhsua.transform.FindChild ("xoa").gameObject.AddComponent<delete> ();
		chinhsua.transform.FindChild ("exit_1").gameObject.AddComponent<trangtri> ();
		GameObject menu = Hidden (Add ("menu", 26, 0));
		GameObject da = Add ("da", 0, 0, menu);
		GameObject next = Button ("next", 4, -6, da), back = Button ("back", -4, -6, da);
		foreach (GameObject button in new[] { next, back }) {
			next_back paging = button.AddComponent<next_back> ();
			paging.tag_name = "icon";
			// Each paging button gets the other one as its obj.
			paging.obj = button == next ? back : next;
		}
		for (int i = 1; i <= 3; i++) {
			// All three pages share 0, 4 and the tag icon; FindGameObjectsWithTag returns only
			// active ones, so none is returned while menu is hidden.
			GameObject page = Add ("icon" + i, 0, 4, da);
			page.tag = "icon";
			click_icon_tay sticker = Button ("tay" + i, 0, 0, page).AddComponent<click_icon_tay> ();
			sticker.icon_drag = tay;
			sticker.chinhsua = chinhsua;
		}
		Add ("hinhvui", 0, 0, menu);
		GameObject paint = Add ("nut_son", -32, -3);
		foreach (string colour in colours) {
			GameObject palette = Add ("son" + colour, 0, 0, menu);
			// Each palette's two swatches sit at local x -2 and 2.
			for (int i = 1; i <= 2; i++) Button (colour + i, -6 + 4 * i, 0, palette).AddComponent<sonxe> ();
			Button ("xe" + colour, 0, 0, paint).AddComponent<trangtri> ().abc = menu;
		}
		paint.AddComponent<load_sonxe> ();
		Button ("exit", 7, 10, menu).AddComponent<trangtri> ().abc = menu;
		Button ("bt_da", -32, 8).AddComponent<trangtri> ().abc = menu;
		Button ("bt_hinhvui", -32, 3).AddComponent<trangtri> ().abc = menu;
		GameObject thanh = Add ("thanh", 0, 16);
		Button ("reset", 24, 0, thanh).AddComponent<trangtri> ();
		Button ("next1", 31, 0, thanh).AddComponent<load_Scene> ();
		Button ("back1", -31, 0, thanh).AddComponent<load_Scene> ();
	}

	static void Show () {
		GameObject cam = MainCamera ();
		// At x -85 the car starts past the left edge of the screen, which ends at -35.5.
		if (GameObject.Find ("xe") == null) Car (-85).GetComponent<car> ().enabled = true;
		// Children of the camera take its position plus their own, so these buttons get the
		// camera's z of -10.
		Button ("show", 0, -16, cam).AddComponent<show> ();
		GameObject map = Hidden (Add ("map", 0, 0, cam));
		Button ("bt_map", -30, 16, cam).AddComponent<trangtri> ().abc = map;
		Button ("replay", 30, 16, cam).AddComponent<load_Scene> ();
		GameObject bg = Add ("bg", 0, 0, cam);
		foreach (string n in new[] { "1", "3", "4" }) {
			Hidden (Sprite (n, 0, 0, bg));
			// x = -12 + 4n puts icon1, icon3 and icon4 at -8, 0 and 4.
			Button ("icon" + n, -12 + 4 * int.Parse (n), 0, map).AddComponent<load_map> ().bg = bg;
		}
		Button ("exit", 10, 0, map).AddComponent<trangtri> ().abc = map;
	}

	// The car with every script it carries through the scenes, all off; each scene turns on its own.
	static GameObject Car (float x) {
		GameObject xe = Sprite ("xe", x, 0);
		xe.tag = "body";
		Sprite ("banhxe_0", -4, -3, xe).AddComponent<Animator> ();
		Sprite ("banhxe_1", 4, -3, xe).AddComponent<Animator> ();
		// chay plays in a loop from the moment the car is built; khoidong gets a 2-second clip but
		// is not started here.
		AudioSource chay = Sound (Add ("chay", 0, 0, xe), 1);
		chay.loop = true;
		chay.Play ();
		Sound (Add ("khoidong", 0, 0, xe), 2);
		GameObject khoi = Add ("khoi", -7, -2, xe);
		khoi.AddComponent<ParticleSystem> ();
		khoi.AddComponent<Renderer> ();
		khoi.AddComponent<add_layer> ();
		Hidden (Sprite ("sao", 0, 6, xe));
		GameObject son = Hidden (Add ("son", 0, 0, xe));
		foreach (string colour in colours)
			for (int i = 1; i <= 2; i++) Hidden (Sprite (colour + i, 0, 0, son));
		// The masks: dust and water over the body, a scratch and its shine lower down.
		GameObject ban = Add ("ban", 0, 0, xe);
		// Button gives each mask a collider; scaled by width x 4, the dust and water boxes are 8 x
		// 4 and the lower two are 6 x 4.
		foreach (var (name, left, down, width) in new[] { ("bui", 0, 0, 8), ("nuoc", 0, 0, 8), ("vet", -17.3f, -8, 6), ("bong", -17.3f, -8, 6) }) {
			GameObject mask = Button (name, left, down, ban);
			mask.tag = "Mask";
			mask.transform.localScale = new Vector3 (width, 4, 1);
		}
		// AddComponent sends Awake at once, while Start waits until a scene enables the script.
		foreach (Behaviour script in new Behaviour[] { xe.AddComponent<divao> (), xe.AddComponent<controll_nhanvat> (), xe.AddComponent<cogiao> (), xe.AddComponent<car> (), xe.AddComponent<show_hang> () })
			script.enabled = false;
		xe.GetComponent<controll_nhanvat> ().intButton = 1;
		return xe;
	}

	// A hint (mouseN) that shows in step N; its tool goes in it.
	static GameObject Hint (int step, float x, float y) {
		GameObject hint = Sprite ("mouse" + step, x, y);
		// Several things are tagged Mouse, so looking them up by tag returns only the active ones.
		hint.tag = "Mouse";
		return hint;
	}

	static GameObject Tool (string name, GameObject hint, float x, float y) {
		GameObject tool = Button (name, x, y, hint);
		// Scaled 2 x 2, the tool's collider box is 2 x 2.
		tool.transform.localScale = new Vector3 (2, 2, 1);
		// An Animator starts enabled, so Print reports this tool's animation as running.
		tool.AddComponent<Animator> ();
		Sound (tool, 0.5f);
		return tool;
	}

	// Two strokes fade the first mask out and the second in, then button nextButton unlocks.
	static void Mask (collider_mask tool, GameObject mask, GameObject mask1, int nextButton) {
		tool.maskObj = mask;
		tool.maskObj1 = mask1;
		tool.countCollision = 2;
		tool.fromToFade = new Vector2 (1, 0);
		tool.fromToFade1 = new Vector2 (0, 1);
		tool.intButton = nextButton;
	}

	static GameObject MainCamera () {
		GameObject cam = Add ("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		// Camera.main finds this object by its tag; with orthographicSize 20 on a 1136 x 640
		// screen a pixel is 40 / 640 world units, giving y -20 to 20 and x -35.5 to 35.5, and at z
		// -10 a point at z 0 maps to a screen z of 10.
		cam.transform.localPosition = new Vector3 (0, 0, -10);
		cam.AddComponent<Camera> ();
		return cam;
	}

	static GameObject Add (string name, float x, float y, GameObject parent = null) {
		GameObject g = new GameObject (name);
		// The parent setter keeps the world position, so the parent is set first and the x, y
		// written next are then relative to it; in the other order they would be world
		// coordinates.
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, 0);
		return g;
	}

	static GameObject Sprite (string name, float x, float y, GameObject parent = null) {
		GameObject g = Add (name, x, y, parent);
		g.AddComponent<SpriteRenderer> ();
		return g;
	}

	// A blank sprite that can be clicked.
	static GameObject Button (string name, float x, float y, GameObject parent = null) {
		GameObject g = Sprite (name, x, y, parent);
		// The default size is 1 x 1, multiplied by the object's local scale when boxes are tested
		// for overlap.
		g.AddComponent<BoxCollider2D> ();
		return g;
	}

	static GameObject Hidden (GameObject g) {
		// An inactive object hides its children as well, and Find, FindGameObjectsWithTag and
		// Player's Press all skip it.
		g.SetActive (false);
		return g;
	}

	static AudioSource Sound (GameObject g, float seconds) {
		AudioSource sound = g.AddComponent<AudioSource> ();
		// The clip gets seconds times 44100 samples at 44100 Hz, so 0.5 seconds gives 22050
		// samples and a length of 0.5.
		sound.clip = AudioClip.Create (g.name, (int)(seconds * 44100), 1, 44100, false);
		return sound;
	}
}
