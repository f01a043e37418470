/*
 * Exposes one public GameObject field, xe, with empty Start and Update.
 */
using UnityEngine;

public class add_camera : MonoBehaviour {
	public GameObject xe;
	
	void Start () {
		
	}
	void Update () {
	}
}
