/*
 * Keeps this body frozen and kinematic until jointpoint comes within requiredDistacne of
 * TargetPoint; then a hitch button appears. Pressing it frees the constraints, destroys CUBE1,
 * joins the ConfigurableJoint to TargetVehicle at a fixed anchor, and two seconds later makes the
 * body non-kinematic. The static semicol and semiconfm flags record cone contact and the hitch.
 */
using UnityEngine;
using System.Collections;

public class childmakerb : MonoBehaviour {
	public ConfigurableJoint c ;
	float distance;
	public CarUserControl cr;
	public GameObject CUBE1 ;
	public Transform TargetPoint;
	public GUISkin myskin;
	public static bool semicol = false;
	public static bool semiconfm;
	public Transform  jointpoint;
	public Transform TargetVehicle ;
	float requiredDistacne ; 
	bool showJointBtn ;



	float SW = Screen.width;
	float SH = Screen.width;

	// Use this for initialization
	void Start () {
		// Add  constraints on all axis   ----- 126 ------ 
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		showJointBtn = false;
		requiredDistacne = 0.5f;
		GetComponent<Rigidbody>().isKinematic = true;
		semiconfm = false;
		
	}
	
	void Update () {

		if(Vector3.Distance(jointpoint.position,TargetPoint.position) <= requiredDistacne){
		 showJointBtn = true;
			
		}else{
			showJointBtn = false;
		}
	}


	
	
	void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag == "cone"){
			semicol = true;
		}else{
			semicol = false;
		}
	}
	
	void OnGUI(){
		GUI.skin = myskin;

		if(showJointBtn){
			
			if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.05f,Screen.width*0.1f,Screen.height*0.21f),string.Empty,myskin.customStyles[9]))
			{
				
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				Destroy(CUBE1);
				semiconfm = true;
				c.connectedBody = TargetVehicle .GetComponent<Rigidbody>() ;
				// Turning off auto configuration makes the joint use the anchor set on the next
				// line.
				c.autoConfigureConnectedAnchor = false;
				c.connectedAnchor = new Vector3(-0.08003101f,0.1f,-2.750007f);
				showJointBtn = false;
				// A distance is never negative, so Update keeps the button hidden after hitching.
				requiredDistacne = -20;
				StartCoroutine(ReleaseAfterHitch());
				
			}else{
				// This runs only while the button is visible, so once hitched semiconfm stays
				// true.
				semiconfm = false;
			}
		}


	}

	IEnumerator ReleaseAfterHitch(){
		yield return new WaitForSeconds(2f); 	
		GetComponent<Rigidbody>().isKinematic = false;
		 
	}
}
