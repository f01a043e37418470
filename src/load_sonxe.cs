using UnityEngine;

public class load_sonxe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Only the child named after the chosen car is shown. If no name matches, every child is
		// hidden.
		foreach(Transform m in transform){
			if(m.name==load_xe.name_car){
				m.gameObject.SetActive(true);
				}
			else
				m.gameObject.SetActive(false);
			}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
