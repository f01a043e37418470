using UnityEngine;

public class sonxe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {}

	
	void OnMouseDown(){
		// Hide the palette two levels up from this swatch before applying the colour.
		transform.parent.parent.gameObject.SetActive (false);
		GameObject son = GameObject.Find ("xe").transform.FindChild ("son").gameObject;
		foreach (Transform child in son.transform) {
			// A swatch's name must match a child of the son object; all other children are turned
			// off so only one paint shows.
			if (child.name == name) {
				child.gameObject.SetActive (true);
			} else {
				child.gameObject.SetActive(false);
			}
		}
	}
	

	

}
