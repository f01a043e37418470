/*
 * On click, iTween scales zoom to 1.6 and moves it to (6.8, 7.6, 0) over one second.
 */
using UnityEngine;

public class zoom_to : MonoBehaviour {
	public GameObject zoom;

	void Start () {
	
	}

	void Update () {
	
	}
	void OnMouseDown(){

		iTween.ScaleTo(zoom.gameObject,new Vector3(1.6f,1.6f,1),1);	
		iTween.MoveTo(zoom.gameObject,new Vector3(6.8f,7.6f,0),1);	
	
	}
}
