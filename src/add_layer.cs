/*
 * On start, draws this object's particle system at sorting order 5 in the sorting layer named "5".
 */
using UnityEngine;

public class add_layer : MonoBehaviour {

	
	void Start () {
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 5;
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "5";
	}
	void Update () {
	}
}
