using UnityEngine;

public class rate : MonoBehaviour {



	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		
		if(name=="rate"){
			// Each button is chosen by its object name, so renaming the object in the scene
			// disconnects it.
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortetix.carsalon");
		}
		if(name=="like"){
			Application.OpenURL(" https://www.facebook.com/ht83com?fref=ts ");
		}
	}
}
