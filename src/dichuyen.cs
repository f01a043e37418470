using UnityEngine;

public class dichuyen : MonoBehaviour {
	public int Speed ; 
	public float x_nam ; 
	public bool kt_dichuyen = true ; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(kt_dichuyen == true){
				// Moves only while x scale is exactly 2.7.
				if(transform.localScale.x == 2.7f)
				{
				transform.Translate(Vector2.left * Time.deltaTime * Speed);
				}
		}
		// Hides itself once local x reaches -34.
		if(transform.localPosition.x <= -34)
		{
			gameObject.SetActive(false);
		}
	}
}
