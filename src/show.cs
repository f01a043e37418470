using UnityEngine;

public class show : MonoBehaviour {
	public GameObject map;
	public GameObject xe;	
	public GameObject cam;
	public bool kt=false;
	// Use this for initialization
	void Start () {
		if (name == "show") {
			GetComponent<BoxCollider2D>().enabled=false;
		}
	
	}
	void Update () {
		if (kt==true) {
			if(xe.transform.FindChild("khoidong").GetComponent<AudioSource>().isPlaying==false ){
				xe.transform.FindChild("khoidong").GetComponent<AudioSource>().Pause();
				xe.transform.FindChild("chay").GetComponent<AudioSource>().Play();
				xe.transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=true;
				xe.transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=true;
				if(name=="show"){
					xe.transform.GetComponent<show_hang>().enabled=true;
				}
				kt=false;			
				
			}


			
		}


	}
	void OnMouseDown(){
		iTween.FadeTo(gameObject,0.5f,0);
		if (name == "show") {
						kt = true;
						xe = GameObject.Find ("xe");
						cam = GameObject.Find ("Main Camera");
						cam.transform.parent = xe.transform;
						xe.gameObject.GetComponent<car> ().enabled = false;		
						xe.transform.FindChild ("khoidong").GetComponent<AudioSource> ().Play ();
						xe.transform.FindChild ("khoi").gameObject.SetActive (true);
			#if UNITY_ANDROID || UNITY_IPHONE
						Handheld.Vibrate ();
			#endif
						xe.transform.FindChild ("sao").gameObject.SetActive (false);
						
				}

	}


}
