using UnityEngine;

public class delete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides whatever load_tay.gm_old currently refers to.
	/// </summary>
	void OnMouseDown(){ 
		load_tay.gm_old.gameObject.SetActive(false);
	}
}
