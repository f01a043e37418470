/*
 * On click, plays a scale-in tween and, half a second later, copies intMouse and intButton into
 * the controll_nhanvat on the object tagged body.
 */
using UnityEngine;
using System.Collections;

public class button_enabled : MonoBehaviour {

	public int intMuiten=0;
	public int intButton=0;
	public int intMouse=0;
	public static bool kt=false;
	public static bool kt1=false;
	public controll_nhanvat controll;

		
	void Start () {
		controll=GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}

	private IEnumerator WaitAndShoot()
	{
		iTween.ScaleFrom(gameObject,new Vector3(0.5f,0.5f,0),0.2f);
		yield return new WaitForSeconds(0.5f);
		controll.intMouse=intMouse;
		controll.intButton=intButton;

	}

	
	void OnMouseDown(){
			// Clicks during the wait start overlapping coroutines, each copying the values.
			StartCoroutine(WaitAndShoot());
	}

}
