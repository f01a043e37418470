/*
 * Lets the object be dragged with the mouse while the grabbed point stays under the pointer.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	
	private void OnMouseDown(){
		screenPoint=Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The stored depth and offset keep the object from snapping its centre onto the pointer;
		// the drag reuses both every frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	private void OnMouseDrag(){
		Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(pos) + offset;
		transform.position = curPosition;
	}
}
