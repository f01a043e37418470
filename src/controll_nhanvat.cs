/*
 * Start caches the Button, Mask and Mouse tagged objects in static arrays, turns buttons off at
 * half opacity, hides mice and makes masks transparent. From then on, Update enables only the
 * button named "button"+intButton and shows only "mouse"+intMouse, which collider_mask changes
 * when it completes.
 */
using UnityEngine;

public class controll_nhanvat : MonoBehaviour {
	public int				intButton;
	public int				intMouse;
	
	public static GameObject[] listButton;
	public static GameObject[] listMouse;
	public static GameObject[] listMask;
	public static GameObject[] listMuiten;
	
	void Start () {
		listButton = GameObject.FindGameObjectsWithTag("Button");
		listMask = GameObject.FindGameObjectsWithTag("Mask");
		listMouse = GameObject.FindGameObjectsWithTag("Mouse");
		
		foreach (GameObject cur in listButton){
					cur.GetComponent<Collider2D>().enabled = false;
					iTween.FadeTo(cur.gameObject, 0.5f, 0.0f);
				}
		foreach (GameObject cur in listMouse){
					cur.SetActive(false);
				}
		foreach (GameObject cur in listMask){
					MaskOpacity(cur, 0.0f, 0.0f);
				}
	}

	void Update () {
		foreach (GameObject cur in listButton){
			// Matching is by exact name, so intButton 2 enables only an object named button2;
			// other buttons only lose their collider, and their opacity is left as is.
			if (cur.name == "button" + intButton){
				cur.GetComponent<Collider2D>().enabled = true;
				iTween.FadeTo(cur.gameObject, 1f, 0.0f);
			}else{
				cur.GetComponent<Collider2D>().enabled = false;
			}
		}
		
		foreach (GameObject cur in listMouse){
			if (("mouse" + intMouse) == cur.name){
				cur.SetActive(true);
			}else{
				cur.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// collider_mask calls this with time 0 to reset a mask and 0.5 to fade it.
	/// </summary>
	public static void MaskOpacity(GameObject obj, float value, float time){
		iTween.FadeTo(obj, value, time);
	}
}
