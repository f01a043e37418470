// Stand-in for the iTween animation library, which no registry here serves: FadeTo, ScaleTo, ScaleFrom and
// MoveTo, written from the game's calls. A tween runs on the engine's frames, evenly over its time (time 0
// at once); a new tween of the same kind on an object replaces the one running there.
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Vector3 target;
	float left;

	// The alpha of the sprites of obj and its children.
	public static void FadeTo (GameObject obj, float alpha, float time) {
		Run (obj, "fade", new Vector3 (alpha, 0, 0), time);
	}

	public static void ScaleTo (GameObject obj, Vector3 scale, float time) {
		Run (obj, "scale", scale, time);
	}

	// Jumps to scale and goes back to the scale obj had.
	public static void ScaleFrom (GameObject obj, Vector3 scale, float time) {
		Vector3 had = obj.transform.localScale;
		obj.transform.localScale = scale;
		Run (obj, "scale", had, time);
	}

	// To a world position.
	public static void MoveTo (GameObject obj, Vector3 position, float time) {
		Run (obj, "move", position, time);
	}

	static void Run (GameObject obj, string kind, Vector3 target, float time) {
		iTween tween = null;
		foreach (Component c in obj.components)
			if (c is iTween && (c as iTween).kind == kind) tween = c as iTween;
		if (tween == null) {
			tween = obj.AddComponent<iTween> ();
			tween.kind = kind;
		}
		tween.target = target;
		tween.left = time;
		tween.enabled = true;
		tween.Step (0);
	}

	void Update () {
		Step (Time.deltaTime);
	}

	// Covers the share dt / left of what remains, so the values move evenly and arrive when time is up.
	void Step (float dt) {
		float k = left <= dt ? 1 : dt / left;
		left -= dt;
		if (kind == "fade") Fade (gameObject, target.x, k);
		if (kind == "scale") transform.localScale += (target - transform.localScale) * k;
		if (kind == "move") transform.position += (target - transform.position) * k;
		if (k == 1) enabled = false;
	}

	static void Fade (GameObject obj, float alpha, float k) {
		SpriteRenderer r = obj.GetComponent<SpriteRenderer> ();
		if (r != null) r.color.a += (alpha - r.color.a) * k;
		foreach (Transform child in obj.transform) Fade (child.gameObject, alpha, k);
	}
}
