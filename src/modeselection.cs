/*
 * Draws a mode menu over a full-screen background. The upper button always loads build index 3,
 * and the lower one loads build index 33 only when PlayerPrefs holds 1 under the level 30 key.
 */
using UnityEngine;

public class modeselection : MonoBehaviour {

	private float SW = Screen.width ;
	private float SH = Screen.height ;
    public Texture MainBackgroung ;
	public GUISkin mySkin ;
	public GUIStyle style;
	public Texture elocker ;

	// Use this for initialization
	void Start () {
	
		style.normal.textColor = Color.red;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){

		GUI.skin = mySkin ;

		GUI.DrawTexture(new Rect(0,0,SW,SH),MainBackgroung);



		if (GUI.Button (new Rect (SW * 0.6f, SH * 0.33f, SW * 0.3f, SH * 0.13f), "",mySkin.customStyles[0])) {

			Application.LoadLevel(3);


		
		}

		// When the key is not 1, a lock texture takes the button's place and a red label is drawn
		// just below it; the red comes from Start.
		if (PlayerPrefs.GetInt ("level 30") == 1) {
			if (GUI.Button (new Rect (SW * 0.6f, SH * 0.56f , SW * 0.3f, SH * 0.13f ), "",mySkin.customStyles[1])) {

			
			Application.LoadLevel(33) ;
			}

				
			}else{


			GUI.DrawTexture (new Rect (SW * 0.6f, SH * 0.56f , SW * 0.3f, SH * 0.13f ), elocker);

			GUI.Label (new Rect (SW * 0.65f, SH * 0.7f, SW * 0.4f, SH * 0.13f), "Clear Normal Mode To Unlock This",style);
		}








	}
}
