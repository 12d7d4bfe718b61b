/*
 * Main menu buttons load scene 2, open store pages or quit; a static flag, toggled by Escape or
 * No, shows the exit panel each frame.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	private int count;
	public static bool isQuit = false;
	GameObject exit;
	void Start(){
		// Find only sees active objects, so the panel is looked up before being hidden.
		exit = GameObject.Find("Exit");
		exit.SetActive(false);
	}
	public void Play(){

	Application.LoadLevel(2);
	}
	public void RateUS(){
		ADManager.RateUS();
	}
	public void More(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void yES(){
		Application.Quit();
	}
	public void no(){
		isQuit = !isQuit;
	}
	public void Share(){
		ADManager.ShareURL();
	}
		public void Ad(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parking.game");
	}
	// Update is called once per frame
	void Update () {
		if (isQuit) {
			exit.SetActive(true);
		} else
			exit.SetActive(false);

		if (Input.GetKeyDown (KeyCode.Escape)) {
			ADManager.BackPress();
			isQuit = !isQuit;
		}
				
	}
}
