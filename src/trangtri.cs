/*
 * One click handler shared by several buttons, each picking its action by object name, shows or
 * hides the panel abc, its children, and the "son" child of the object "xe".
 */
using UnityEngine;

public class trangtri : MonoBehaviour {
	public GameObject abc;
	public GameObject xe;
	void Start () {
		// bt_map starts half faded with its collider off, so it ignores clicks until show_hang
		// turns the collider back on once the car reaches x 10.
		if (name == "bt_map") {
			iTween.FadeTo(gameObject,0.5f,0);
			GetComponent<BoxCollider2D>().enabled=false;
			
		}

		// GameObject.Find matches only active objects and returns null when none is found, so "xe"
		// must be active when Start runs.
		xe = GameObject.Find("xe");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The checks are independent, but a name matches at most one of them.
	/// </summary>
	void OnMouseDown(){
		if (name == "reset") {	
			xe.transform.FindChild("son").gameObject.SetActive(false);
		}
		if (name == "bt_map") {
			abc.gameObject.SetActive(true);
		}
		if(name=="exit"){
			abc.gameObject.SetActive(false);
			
		}
		// exit_1 hides its own parent, not abc.
		if(name=="exit_1"){
			transform.parent.gameObject.SetActive(false);
			
		}
		// Shows abc with only its "da" child and hides the other five; bt_hinhvui below does the
		// same for "hinhvui".
		if(name=="bt_da"){
			abc.gameObject.SetActive(true);
			abc.transform.FindChild("da").gameObject.SetActive(true);
			abc.transform.FindChild("hinhvui").gameObject.SetActive(false);
			abc.transform.FindChild("sondo").gameObject.SetActive(false);
			abc.transform.FindChild("sonvang").gameObject.SetActive(false);
			abc.transform.FindChild("sonxanh").gameObject.SetActive(false);
			abc.transform.FindChild("sonhong").gameObject.SetActive(false);
			
		}
		if(name=="bt_hinhvui"){
			
			
			abc.gameObject.SetActive(true);
			abc.transform.FindChild("hinhvui").gameObject.SetActive(true);
			abc.transform.FindChild("da").gameObject.SetActive(false);
			abc.transform.FindChild("sondo").gameObject.SetActive(false);
			abc.transform.FindChild("sonvang").gameObject.SetActive(false);
			abc.transform.FindChild("sonxanh").gameObject.SetActive(false);
			abc.transform.FindChild("sonhong").gameObject.SetActive(false);
			
			
			
		}
		
		// Each colour button switches on "son" and one colour child but hides only "hinhvui" and
		// "da"; the other colour children keep their current state.
		if(name=="xedo"){
			xe.transform.FindChild("son").gameObject.SetActive(true);
			abc.gameObject.SetActive(true);
			abc.transform.FindChild("sondo").gameObject.SetActive(true);
			abc.transform.FindChild("hinhvui").gameObject.SetActive(false);
			
			abc.transform.FindChild("da").gameObject.SetActive(false);
			
		}
		if(name=="xevang"){

			abc.gameObject.SetActive(true);
			xe.transform.FindChild("son").gameObject.SetActive(true);
			abc.transform.FindChild("sonvang").gameObject.SetActive(true);
			abc.transform.FindChild("hinhvui").gameObject.SetActive(false);
			
			abc.transform.FindChild("da").gameObject.SetActive(false);
			
		}
		if(name=="xexanh"){
			abc.gameObject.SetActive(true);
			xe.transform.FindChild("son").gameObject.SetActive(true);
			abc.transform.FindChild("sonxanh").gameObject.SetActive(true);
			abc.transform.FindChild("hinhvui").gameObject.SetActive(false);
			
			abc.transform.FindChild("da").gameObject.SetActive(false);
			
		}
		if(name=="xehong"){
			xe.transform.FindChild("son").gameObject.SetActive(true);
			abc.gameObject.SetActive(true);
			abc.transform.FindChild("sonhong").gameObject.SetActive(true);

			abc.transform.FindChild("hinhvui").gameObject.SetActive(false);
			
			abc.transform.FindChild("da").gameObject.SetActive(false);
			
		}


		
		
	}
}
