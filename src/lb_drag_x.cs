/*
 * Makes the object draggable only along its own track, after a two-second start delay. When the
 * button is released, the object snaps to one of three fixed x slots.
 */
using UnityEngine;

public class lb_drag_x : MonoBehaviour {
	
	public float toado_x;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	void Start(){
		toado_x=transform.position.x;
		// chamtre runs two seconds later. It stops the Animator and turns on the Collider2D that
		// the mouse handlers below depend on.
		Invoke("chamtre",2);
	}
	 void chamtre(){
		GetComponent<Animator>().enabled=false;
		GetComponent<Collider2D>().enabled=true;
		}
	void OnMouseDown()
	{
		toado_x=transform.position.x;
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);		
		// The object's own y is passed as the screen y both here and in OnMouseDrag. The offset
		// cancels it, so only horizontal mouse motion moves the object.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
			new Vector3(Input.mousePosition.x, transform.position.y, screenPoint.z));
		}
	void OnMouseUp(){	
		
			// Every release x lands in one slot. Above -10 gives -3, below -24 gives -30.5, and
			// anything from -24 to -10 gives -17.3. For example, a release at x = -20 fails the
			// first two tests, passes x < -6, and snaps to -17.3.
			if(transform.position.x>-10){
				
				toado_x=-3;
				}
			else if(transform.position.x<-24){
				toado_x=-30.5f;
			
				}
			else if(transform.position.x<-6 ){
				toado_x=-17.3f;
				}
		
			transform.localPosition=new Vector3(toado_x,transform.position.y,0);
		
		}
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3( Input.mousePosition.x, transform.position.y, screenPoint.z);
		 
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position =curPosition;
		
		}	
	}
