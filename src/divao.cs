/*
 * Moves the object right with the banhxe animators and the chay sound running until world x
 * reaches 0, then stops it, hides khoi and pauses sound and wheels.
 */
using UnityEngine;

public class divao : MonoBehaviour {
	
	public float Speed = 10.0f;
	// Use this for initialization
	void Start () {
		transform.FindChild("banhxe_0").GetComponent<Animator>().enabled = true;
		transform.FindChild("banhxe_1").GetComponent<Animator>().enabled = true;
		transform.FindChild("chay").GetComponent<AudioSource>().Play();
		// Makes the nuoc child under ban fully transparent at once.
		iTween.FadeTo(transform.FindChild("ban").FindChild("nuoc").gameObject, 0.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector2.right * Time.deltaTime * Speed);
		// Once Speed is 0 the object stays put, but this block still runs every later frame.
		if(transform.position.x >= 0)
		{
			Speed = 0;
			transform.FindChild("khoi").gameObject.SetActive(false);
			transform.FindChild("chay").GetComponent<AudioSource>().Pause();
			transform.FindChild("banhxe_0").GetComponent<Animator>().enabled = false;
			transform.FindChild("banhxe_1").GetComponent<Animator>().enabled = false;
		}
	}
}
