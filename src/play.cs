using UnityEngine;

public class play : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		Application.LoadLevel ("chon_trangtri");
		// Runs after the LoadLevel call; the music object still survives because loading only
		// finishes at the end of the frame.
		GameObject game= GameObject.Find("nhacnen");
		DontDestroyOnLoad (game);

	}


}
