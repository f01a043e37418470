/*
 * Fades a mask in steps as objects named like maskObj hit this trigger: each hit plays the sound
 * and moves the mask's opacity one step from fromToFade.x toward fromToFade.y. After
 * countCollision hits it hands intMouse and intButton to the body's controll_nhanvat.
 */
using UnityEngine;

public class collider_animation_mask : MonoBehaviour {

	public GameObject maskObj;
	public int countCollision=0;
	public Vector2 fromToFade;
	private int count;
	private float unitOpacity;
	public controll_nhanvat coltroll;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	void Start () {
		coltroll=GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	void Update () {

		if(count==0){
			maskObj.GetComponent<Collider2D>().enabled = true;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x,0.0f);
			// Example: x=1, y=0, countCollision=4 gives -0.25, so the hits set 0.75, 0.5, 0.25, 0.
			unitOpacity = -(fromToFade.x-fromToFade.y)/countCollision;
		}
		if(count==countCollision){
			complete();
			GetComponent<Collider2D>().enabled=false;
		}
	}

	void complete(){
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		// count starts at 0 and only grows, so it never equals -1 and complete runs once.
		countCollision=-1;

	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == maskObj.name) {
			if (GetComponent<AudioSource>().isPlaying==false)
				GetComponent<AudioSource>().Play();
			count++;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x+count*unitOpacity,0.5f);
		}
	}
	void OnMouseDown () {
	}
	void setEnable(){
		Animator anim = GetComponent<Animator>();
		anim.Play("dungyen");
	}
}
