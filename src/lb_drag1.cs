/*
 * Lets the object be dragged with the mouse. It keeps the object's depth from the camera and the
 * offset to the grab point, so the object moves with the cursor without jumping to it.
 */
using UnityEngine;

public class lb_drag1 : MonoBehaviour {
	
	public Vector3 toado_old;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	void Start(){
		// Saves the starting local position in toado_old. Nothing in this class reads it back.
		toado_old=this.transform.localPosition;
	}
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		}
	 
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		 
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position =curPosition;
		
	}
	
}
