/*
 * Three icons switch the background between its children "1", "3" and "4". Clicking an icon shows
 * its child, hides the other two, increments that icon's static counter and zeros the others.
 */
using UnityEngine;

public class load_map : MonoBehaviour {
public GameObject bg;
public static int dem1;
public static int dem2;
public static int dem3;
	// Use this for initialization
	void Start () {
		dem1=0;dem2=0;dem3=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(name=="icon1"){
			dem2=0;dem3=0;
			dem1++;
			bg.transform.FindChild("1").gameObject.SetActive(true);
			bg.transform.FindChild("3").gameObject.SetActive(false);
			bg.transform.FindChild("4").gameObject.SetActive(false);
		}
		if(name=="icon3"){
			dem2++;
			dem1=0;dem3=0;
			bg.transform.FindChild("1").gameObject.SetActive(false);
			bg.transform.FindChild("3").gameObject.SetActive(true);
			bg.transform.FindChild("4").gameObject.SetActive(false);
		}
		if(name=="icon4"){
			dem3++;
			dem1=0;dem2=0;
			bg.transform.FindChild("1").gameObject.SetActive(false);
			bg.transform.FindChild("3").gameObject.SetActive(false);
			bg.transform.FindChild("4").gameObject.SetActive(true);
		}
		// A second click in a row on the same icon hides everything. For example, icon3 then icon3
		// gives dem2 values of 1 and then 2, so all are hidden and reset. icon1 then icon3 only
		// shows "3".
		if(dem1==2 || dem2==2 || dem3==2){
			dem1=0;dem2=0;dem3=0;
			bg.transform.FindChild("1").gameObject.SetActive(false);
			bg.transform.FindChild("3").gameObject.SetActive(false);
			bg.transform.FindChild("4").gameObject.SetActive(false);
			}
	}
}
