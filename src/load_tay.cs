/*
 * Marks this object as selected in controll_main.cutrongxoay and gm_old, both at Start and on
 * click.
 */
using UnityEngine;

public class load_tay : MonoBehaviour {
public static GameObject gm_old;
	// Use this for initialization
	void Start () {
		controll_main.cutrongxoay=this.gameObject;
		gm_old=this.gameObject;	
	}
	
	void OnMouseDown(){		
		controll_main.cutrongxoay=this.gameObject;
		gm_old=this.gameObject;	
				
		}
}
