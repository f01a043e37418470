using UnityEngine;

public class checking_trangtri : MonoBehaviour {

	Vector3 oldPos;
	GameObject ob;
	public static GameObject gm_old;
	void Start () {
		oldPos = transform.localPosition;
	}	
	void Update () {
	}

	/// <summary>
	/// Shows only the child of ob named like this object and hides the others; with no ob it only goes back.
	/// </summary>
	void OnMouseUp () {
		if(ob!=null)
		foreach(Transform child in ob.transform){
			if(child.gameObject.name.Equals(this.gameObject.name)){
				child.gameObject.SetActive(true);
				controll_main.cutrongxoay=child.gameObject;
			}
			else{
				child.gameObject.SetActive(false);}
		}
		// Dragged pieces return to the local position saved in Start.
		transform.localPosition=oldPos;
		ob=null;
	}

	void OnMouseDown () {
		// Pieces whose grandparent is nen are not taken as the current item.
		if (this.transform.parent.parent.name != "nen") {
			controll_main.cutrongxoay = this.gameObject;
			gm_old=this.gameObject;
		}
	}

	// ob is the target the piece is dropped on.
	void OnTriggerEnter2D (Collider2D other) {
		ob = other.gameObject;
	}
}
