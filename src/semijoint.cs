/*
 * While checksemi is false, shows a Game Over box whose OK button reloads the current scene by its
 * build index and unpauses the audio listener.
 */
using UnityEngine;

public class semijoint : MonoBehaviour {
	public bool checksemi;
	private float SW = Screen.width;
	private float SH = Screen.height;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI() {
		if (checksemi == false) {
			GUI.Box (new Rect (SW * 0.30f, SH * 0.10f, SW * 0.4f, SH * 0.4f), "Game Over");
			if (GUI.Button (new Rect (Screen.width*0.38f ,Screen.height *0.4f , SW * 0.25f, SH * 0.100f), "OK")){
				Application.LoadLevel (Application.loadedLevel);
				AudioListener.pause = false;
				
			}
			
		}
	}
}
