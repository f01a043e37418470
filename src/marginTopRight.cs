/*
 * Holds the object at the main camera's top-right corner, moved left by marginRight and down by
 * marginTop world units.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
	public float marginTop=80;
	public float marginRight=80;
	/// <summary>
	/// Placing it in Awake and again in every Update keeps it in the corner from the start and
	/// after the camera moves.
	/// </summary>
	void Awake(){
		gameObject.transform.position=new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1,1)).x-marginRight,Camera.main.ViewportToWorldPoint(new Vector2(1,1)).y-marginTop);

	}

	// Use this for initialization
	void Start () {
	
	}
	void Update(){
		gameObject.transform.position=new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1,1)).x-marginRight,Camera.main.ViewportToWorldPoint(new Vector2(1,1)).y-marginTop);
	}

}
