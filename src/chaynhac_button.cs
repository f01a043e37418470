/*
 * On click, plays the AudioSource on the scene object named nutnhac.
 */
using UnityEngine;

public class chaynhac_button : MonoBehaviour {


	void Start () {
	}

	void OnMouseDown () {
		GameObject temp=GameObject.Find("nutnhac");
		temp.gameObject.GetComponent<AudioSource>().Play();
	}
}
