using UnityEngine;

public class cogiao : MonoBehaviour {

	/// <summary>
	/// Speed is static, so setting it to 0 stops every cogiao; each car's Start sets it back to 11.
	/// </summary>
	public static float Speed=11f;

	public bool kt_dichuyen;
	void Start () {
		kt_dichuyen = true;
		Speed=11f;
	}

	void Update () {

		if (Application.loadedLevelName == "trangtri") {
			// Only the trangtri scene has a stop point, at x = 0.
			if (transform.position.x >= 0) {
				Speed=0;
				transform.FindChild("khoi").gameObject.SetActive(false);
				transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=false;
				transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=false;
				transform.FindChild("chay").GetComponent<AudioSource>().Pause();
			}

		}

		// Translate still runs after stopping, but Speed 0 leaves it in place.
		transform.Translate (Vector2.right * Time.deltaTime * Speed);
	}
}
