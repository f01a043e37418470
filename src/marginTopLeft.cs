/*
 * Every frame, unless the static zooming flag is true, pins the object to the main camera's
 * top-left corner, moved right by marginLeft and down by marginTop.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour {
	public float marginTop;
	public float marginLeft;
	/// <summary>
	/// Static, so one assignment pauses every instance.
	/// </summary>
	public static bool zooming=false;
	private float itemWidth;
	private float itemHeight;
	// Use this for initialization
	void Start () {
	
	}

	void Update(){
		if (zooming == false) {
			gameObject.transform.position=new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(0,1)).x+itemWidth+marginLeft,Camera.main.ViewportToWorldPoint(new Vector2(0,1)).y-marginTop);		
		}
	}
	
}
