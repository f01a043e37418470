/*
 * On start, moves this object under the scene object named icon_trangtri.
 */
using UnityEngine;

public class add_parent : MonoBehaviour {
	void Start () {
		transform.parent = GameObject.Find ("icon_trangtri").transform;
	}
	void Update () {
	}
}
