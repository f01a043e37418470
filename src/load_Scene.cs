/*
 * Runs a different button action depending on the object's name. The back, back1, back2 and play
 * buttons load a scene at once. The button6, next1 and replay buttons start an engine sequence:
 * they play the khoidong sound, vibrate, and show smoke after half a second. Update then waits for
 * that sound to end before starting the running sound, the wheel animations and the matching drive
 * behaviour. Four seconds later, chuyencanh changes scene, either carrying xe (and trangtri)
 * across or destroying them and resetting shared static state.
 */
using UnityEngine;

public class load_Scene : MonoBehaviour {
	public GameObject xe;
	public GameObject trangtri;
	public GameObject nhacnen;
	public GameObject cam;
	public bool kt_clcik=false;
	// Use this for initialization
	void Start () {
		xe=GameObject.Find("xe");
		trangtri=GameObject.Find("icon_trangtri");
		nhacnen=GameObject.Find("nhacnen");
		cam=GameObject.Find("Main Camera");
		// The replay button starts at half alpha with its collider off, so it takes no clicks
		// until something else turns the collider on.
		if(name=="replay"){
			iTween.FadeTo(gameObject,0.5f,0f);
			GetComponent<BoxCollider2D>().enabled=false;
			}
	}
	
	// Update is called once per frame
	void Update () {
		if(kt_clcik)
			{
			// This is polled every frame while kt_clcik is set. Clearing the flag makes the switch
			// to the running sound happen once per click.
			if(xe.transform.FindChild("khoidong").GetComponent<AudioSource>().isPlaying==false)
			{
			kt_clcik=false;
			xe.transform.FindChild("khoidong").GetComponent<AudioSource>().Pause();
			xe.transform.FindChild("chay").GetComponent<AudioSource>().Play();
			xe.transform.FindChild("banhxe_0").GetComponent<Animator>().enabled=true;
			xe.transform.FindChild("banhxe_1").GetComponent<Animator>().enabled=true;
				
			if(name=="button6"){
				xe.transform.GetComponent<cogiao>().enabled=true;}
			if(name=="next1"){xe.transform.GetComponent<car>().enabled=true;
			}
			
			if(name=="replay"){
				show_hang.kt=true;}
			
			Invoke("chuyencanh",4f);}}
	}
	void chuyencanh(){
		if(name=="button6"){
			Application.LoadLevel("trangtri");
			// xe is kept through the scene load and placed at x = -40.
			DontDestroyOnLoad(xe);
			xe.transform.localPosition=new Vector3(-40,0,0);
			}
		if(name=="next1"){
			Application.LoadLevel("show");
			DontDestroyOnLoad(xe);
			DontDestroyOnLoad(trangtri);
			xe.transform.localPosition=new Vector3(-85,0,0);
		}
		if(name=="replay"){
			Application.LoadLevel("play");
			// Destroy takes effect at the end of the frame, so xe can still be used on the next
			// lines. The statics are then put back to their starting values: car.Speed 10,
			// cogiao.Speed 11, and every flag and counter cleared.
			Destroy(xe);
			Destroy(trangtri);
			Destroy(nhacnen);
			xe.transform.FindChild("chay").GetComponent<AudioSource>().Pause();
			car.Speed=10;
			cogiao.Speed=11;
			show_hang.kt=false;
			button_enabled.kt=false;
			button_enabled.kt1=false;
			load_map.dem1=0;
			load_map.dem2=0;
			load_map.dem3=0;
		}
	}
	void OnMouseDown()
	{
		if(name=="back2")
		{
			Application.LoadLevel("play");
			Destroy(nhacnen);
		}
		if(name=="back")
		{
			Application.LoadLevel("chonxe");
			Destroy(xe);
		}
		if(name=="back1")
		{
			Application.LoadLevel("chonxe");
			Destroy(xe);
			cogiao.Speed=11;
		}
		if(name=="play")
		{
			Application.LoadLevel("chonxe");
			DontDestroyOnLoad (nhacnen);
		}
		if(name=="button6")
		{		
			// Turns off divao and controll_nhanvat on xe while the engine sequence plays.
			kt_clcik=true;
				
				xe.GetComponent<divao>().enabled=false;
				xe.GetComponent<controll_nhanvat>().enabled=false;
			xe.transform.FindChild("khoidong").GetComponent<AudioSource>().Play();
			Invoke("batkhoi",0.5f);
			Handheld.Vibrate();
		}
		
		if(name=="next1")
		{
			kt_clcik=true;
				transform.parent.FindChild("reset").gameObject.SetActive(false);
				xe.GetComponent<divao>().enabled=false;
				xe.transform.GetComponent<cogiao>().enabled=false;
				xe.GetComponent<controll_nhanvat>().enabled=false;

			// Parenting trangtri to xe makes the decorations move with the car.
			trangtri.transform.parent=xe.transform;
				xe.transform.FindChild("khoidong").GetComponent<AudioSource>().Play();
				Invoke("batkhoi",0.5f);
				Handheld.Vibrate();
			}
		if(name=="replay")
		{
			kt_clcik=true;
			// Detaches the camera so it stays behind instead of following the car.
			cam.transform.parent=null;
			xe.transform.FindChild("khoidong").GetComponent<AudioSource>().Play();
			Invoke("batkhoi",0.5f);
			Handheld.Vibrate();
			}
	}
	void batkhoi(){
		xe.transform.FindChild("khoi").gameObject.SetActive(true);
		}
}
