/*
 * On click, the button scales up from half size. Half a second later, it opens URL with a device
 * parameter added.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		// Start overwrites whatever URL value was set before it.
		URL="http://redirect.example/com.example.carsalon";
	}
	
	void OnMouseDown()
	{
		StartCoroutine(WaitAndShoot());}
	IEnumerator WaitAndShoot()
	{
				
		iTween.ScaleFrom(this.gameObject, new Vector3(.5f,.5f,0),.2f);
		yield return new WaitForSeconds(.5f);
		Application.OpenURL(URL+"&device="+"UNITY_ANDROID");
	}
}
