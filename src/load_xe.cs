/*
 * On click, stores the object's name in name_car, fades the object to half alpha, and half a
 * second later loads the scene with the same name.
 */
using UnityEngine;

public class load_xe : MonoBehaviour {
public static string name_car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnMouseDown(){
		 name_car=this.name;
			iTween.FadeTo(gameObject,0.5f,0.0f);
		Invoke("chamtre4",0.5f);
		}
	void chamtre4(){
		// Only these four names load a scene.
		if(name=="xevang"){
			Application.LoadLevel("xevang");
		}
		if(name=="xedo"){
			Application.LoadLevel("xedo");
		}
		if(name=="xexanh"){
			Application.LoadLevel("xexanh");
			}
		if(name=="xehong"){
			Application.LoadLevel("xehong");
			}
		}
}
