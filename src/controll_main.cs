/*
 * Each hamxoay call nudges the shared static cutrongxoay by one small step: kieu 0 grows it, 1
 * shrinks it, 2 rotates it one way and 3 the other.
 */
using UnityEngine;

public class controll_main : MonoBehaviour {
	
	public static GameObject cutrongxoay;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void hamxoay(int kieu){
		chinhthayngon(kieu);
	}
	
	void chinhthayngon(int kieu){
		// Nothing happens until some other code assigns cutrongxoay.
		if(cutrongxoay != null)
		{
			if(kieu == 0){
				// The check comes before the add, so scale x can end slightly above 4.0; the 0.8
				// floor below works the same way.
				if(cutrongxoay.transform.localScale.x <= 4.0f){
					cutrongxoay.transform.localScale += new Vector3(0.02f,0.02f,0);
				}
			}
			if(kieu == 1){
				if(cutrongxoay.transform.localScale.x >= 0.8f){
					cutrongxoay.transform.localScale -= new Vector3(0.02f,0.02f,0);
				}
			}
			if(kieu == 2){
				cutrongxoay.transform.Rotate(new Vector3(0,0,2f));
			}
			if(kieu == 3){
				cutrongxoay.transform.Rotate(new Vector3(0,0,-2f));
			}
		}
	}
}
