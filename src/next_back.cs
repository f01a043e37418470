/*
 * Buttons named "next" and "back" step a shared page number over the objects tagged tag_name,
 * leaving active only the one named "icon" plus that number.
 */
using UnityEngine;

public class next_back : MonoBehaviour {
	public string tag_name;
	public static int count;
	public GameObject[] list_icon;
	public int count_max;
	public GameObject obj;
	void Start () {
		if (name == "back") {
			iTween.FadeTo(gameObject,0.5f,0);
		
		}
		// count is static, so both buttons share it, and each Start resets it to 1.
		count = 1;
		list_icon = GameObject.FindGameObjectsWithTag (tag_name);
		count_max = list_icon.Length;
		// The hiding waits 0.1 s; FindGameObjectsWithTag returns only active objects, so another
		// Start run before then still finds every icon.
		Invoke ("chamtre", 0.1f);
	
	}
	void chamtre(){
		foreach (GameObject ie in list_icon) {
			if(ie.name=="icon"+count){
				ie.gameObject.SetActive(true);
				
			}else{
				ie.gameObject.SetActive(false);
			}
		}
	}

	void Update () {
	
	}
	void OnMouseDown(){
		if (name == "next") {
			count++;
			// Clamps count to 1..count_max; with four icons, "next" on page 4 gives 5, then 4
			// again, and dims this button.
			if (count > count_max) {
				count = count_max;
			}
			if(count==count_max){
				count=count_max;
				iTween.FadeTo(gameObject,0.5f,0);
				iTween.FadeTo(obj.gameObject,1,0);
			}else{
				iTween.FadeTo(obj.gameObject,1,0);
			}
			
		}else{
			count--;
			if(count<1){
				count=1;
			}			
			if(count==1){
				count=1;
				iTween.FadeTo(gameObject,0.5f,0);
				iTween.FadeTo(obj.gameObject,1,0);
			}else{
				iTween.FadeTo(obj.gameObject,1,0);
			}
		}
		
		foreach (GameObject ie in list_icon) {
			if(ie.name=="icon"+count){
				ie.gameObject.SetActive(true);
				
			}else{
				ie.gameObject.SetActive(false);
			}
		}
		
	}


		
}
