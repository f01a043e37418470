using UnityEngine;

public class collider_mask : MonoBehaviour {
	public GameObject		maskObj; //obj cua mau 2
	
	public GameObject		maskObj1; //obj cua mau 1
	
	public int				countCollision; //so lan chung lap
	
	public Vector2			fromToFade; //fade in out o trong truong hop collider voi obj
	
	public Vector2			fromToFade1; //fade in out o mau 1
	
	private int				count; //bien dem cho countCollision
	
	private float			unitOpacity; //don vi thay doi cua optacity
	
	private float			unitOpacity1; //don vi thay doi cua optacity o mau 1
	
	public controll_nhanvat	coltroll;//script controll_nhanvat
	
	public int				intMuiten;//muiten thu may
	
	public int				intMouse;//mouse thu may
	
	public int				intButton;//button thu may
	
	void Start(){
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	void Update(){
		//neu count bang 0,khong va cham voi mask,dat lai opacity cua cac mask
		if (count == 0){
			maskObj.GetComponent<Collider2D>().enabled = true;
			controll_nhanvat.MaskOpacity(maskObj, fromToFade.x, 0.0f);
			// Step that reaches fromToFade.y after countCollision hits, e.g. x=0, y=1,
			// countCollision=4 gives 0.25 per hit.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
			
			maskObj1.GetComponent<Collider2D>().enabled = false;
			controll_nhanvat.MaskOpacity(maskObj1, fromToFade1.x, 0.0f);
			unitOpacity1 = -(fromToFade1.x - fromToFade1.y) / countCollision;
		}
		
		//neu count bang countCollision,hoan thanh va tat collider
		if (count == countCollision){
			complete();
			GetComponent<Collider2D>().enabled = false;
		}
	}
	
	void complete(){
		coltroll.intMouse = intMouse;
		coltroll.intButton = intButton;
		
		// count never goes negative, so -1 makes Update's completion check fail from now on and
		// this runs only once.
		countCollision = -1;
	}
	
	void OnTriggerEnter2D (Collider2D other){
		// Matches by name, so any object sharing maskObj's name also counts.
		if (other.gameObject.name == maskObj.name){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			count++;
			// Opacity after n hits is x + n*step, faded over 0.5 s.
			controll_nhanvat.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 0.5f);
			controll_nhanvat.MaskOpacity(maskObj1, fromToFade1.x + count * unitOpacity1, 0.5f);
		}
	}
	
	void OnMouseDown(){
		
	}
	
	void setEnable(){
		Animator animation = GetComponent<Animator>();
		animation.Play("dungyen");
	}
}
