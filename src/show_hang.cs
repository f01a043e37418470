using UnityEngine;

public class show_hang : MonoBehaviour {
	public float Speed=5;
	public static bool kt;
	public bool kt_stop=true;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// kt is static, so setting it on any instance switches every car to the fixed speed of 10.
		if(kt==false){
			transform.Translate(Vector2.right*Time.deltaTime*Speed);
			transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=true;
			transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=true;
			// kt_stop ensures the stop sequence runs only once, the first time x reaches 10.
			if(transform.position.x>=10 && kt_stop==true){
				Speed=0;
				transform.FindChild("khoi").gameObject.SetActive(false);				
				transform.FindChild("chay").GetComponent<AudioSource>().Pause();
				// The buttons must be children of the Main Camera, which was parented to the car
				// when the show started.
				GameObject rp= GameObject.Find("Main Camera").transform.FindChild("bt_map").gameObject;
				iTween.FadeTo(rp.gameObject,1,0);
				rp.transform.GetComponent<BoxCollider2D>().enabled=true;
				
				GameObject rp2= GameObject.Find("Main Camera").transform.FindChild("replay").gameObject;
				iTween.FadeTo(rp2.gameObject,1,0);
				rp2.transform.GetComponent<BoxCollider2D>().enabled=true;
				kt_stop=false;
				

				
			}
			// The wheel animators are switched off again every frame after the stop, because the
			// first lines of this branch switch them on.
			if(transform.position.x>=10){
			
			transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=false;
			transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=false;
			}
		}else  if(kt==true){
			transform.Translate(Vector2.right*Time.deltaTime*10);
			transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=true;
			transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=true;
		}
	}
}
