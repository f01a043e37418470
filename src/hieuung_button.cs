/*
 * A click scales the object from half size back up to its current scale over 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {
	void Start () {
	
	}
	
	void OnMouseDown(){
		StartCoroutine(WaitAndShoot());
	}
	
	IEnumerator WaitAndShoot(){
		//button to --> button nho
		iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
		
		yield return new WaitForSeconds(.5f);
	}
	
	void Update () {
	}
}
