using UnityEngine;

public class cameraposition : MonoBehaviour {
	public GameObject sceneCam;
	float SW = Screen.width;
	float SH = Screen.height;
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		
		// These factors multiply the full screen size, so the rectangle lies far outside the
		// screen.
		if(GUI.Button (new Rect(SW*10,SH*30,SW*200,SH*20),"Next")){
			
			
			
			
		}
	}
}
