/*
 * Turns press-and-hold on four named buttons into repeated calls. OnMouseDown sets the flag
 * matching this object's name and OnMouseUp clears it, and while a flag is set Update calls
 * hamxoay on the controll object's controll_main every frame: 0 for zoom_to, 1 for zoom_nho, 2 for
 * xoay_trai, 3 for xoay_phai.
 */
using UnityEngine;

public class click_test : MonoBehaviour {

	public bool zoomDuong=false;
	public bool zoomAm=false;
	public bool zoomtrai=false;
	public bool zoomPhai=false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(this.name=="zoom_to" && zoomDuong==true){
			// The controll object is looked up by name on every frame while the button is held.
			GameObject obj = GameObject.Find("controll");
			obj.GetComponent<controll_main>().hamxoay(0);}

		if(this.name=="zoom_nho" && zoomAm==true){
			GameObject obj = GameObject.Find("controll");
			obj.GetComponent<controll_main>().hamxoay(1);}

		if(this.name=="xoay_trai" && zoomtrai==true){
			GameObject obj = GameObject.Find("controll");
			obj.GetComponent<controll_main>().hamxoay(2);}

		if(this.name=="xoay_phai" && zoomPhai==true){
			GameObject obj = GameObject.Find("controll");
			obj.GetComponent<controll_main>().hamxoay(3);}
	}
	void OnMouseDown(){
		if(this.name=="zoom_to"){
			zoomDuong=true;
		}
		if(this.name=="zoom_nho"){
			zoomAm=true;
		}
		if(this.name=="xoay_trai"){
			zoomtrai=true;
		}
		if(this.name=="xoay_phai"){
			zoomPhai=true;
		}
	}
	
	void OnMouseUp(){
		if(this.name=="zoom_to"){
			zoomDuong=false;
		}
		if(this.name=="zoom_nho"){
			zoomAm=false;
		}
		if(this.name=="xoay_trai"){
			zoomtrai=false;
		}
		if(this.name=="xoay_phai"){
			zoomPhai=false;
		}
	}

}
