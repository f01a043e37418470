/*
 * Moves the object right each frame at the static Speed, which all car instances share. In the
 * show scene, once x reaches -46 it zeroes Speed, hides the khoi smoke, pauses the chay sound,
 * stops both wheel animators, enables the collider on the camera's show child and shows sao.
 */
using UnityEngine;

public class car : MonoBehaviour {

	public static int Speed=10;

	void Start () {
	}
	

	void Update () {

		//car chuyen dong lan dau 1
		if (Application.loadedLevelName == "show") {
			transform.Translate (Vector2.right * Time.deltaTime * Speed);
			// The position stays at or past -46 after stopping, so this block reruns every frame.
			if (transform.position.x >= -46) {
				Speed=0;
				transform.FindChild("khoi").gameObject.SetActive(false);
				transform.FindChild("chay").GetComponent<AudioSource>().Pause();
				transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=false;
				transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=false;
				GameObject temp=GameObject.Find("Main Camera").transform.FindChild("show").gameObject;
				temp.transform.GetComponent<BoxCollider2D>().enabled=true;
				transform.FindChild("sao").gameObject.SetActive(true);
			}
			}else{
			transform.Translate (Vector2.right * Time.deltaTime * Speed);
		}
	}
}
