/*
 * On press, spawns an icon_drag copy at this spot, snaps this icon back to its start position,
 * hides its grandparent and shows chinhsua.
 */
using UnityEngine;

public class click_icon_tay : MonoBehaviour {

	public Vector3 toado_old;
	public GameObject icon_drag;
	
	public GameObject chinhsua;
	void Start () {
		toado_old=transform.localPosition;
			}	
	void Update () {

	}
	void OnMouseUp(){
	}
	void OnMouseDown () {
		Instantiate(icon_drag, transform.position, transform.rotation);
		transform.localPosition=toado_old;
		transform.parent.parent.gameObject.SetActive(false);
		chinhsua.gameObject.SetActive(true);
	}
}
