/*
 * Draws a paged level-selection screen with Unity's immediate-mode GUI: a full-screen background,
 * two side buttons that move counter through pages 1 to 3, and a grid of level buttons for the
 * current page. Levels 31 to 60 are spread over the pages as twelve, twelve and six cells. Every
 * level after 31 shows as a button only when PlayerPrefs holds 1 under the previous level's key.
 * Clicking an open cell sets menuback.loadbar and loads the scene named after that level.
 */
using UnityEngine;

public class levelselectionenhance : MonoBehaviour {

	public GUISkin mySkin;
	/// <summary>
	/// Screen size is read once, when the component is created, and every rect below is a fraction
	/// of it; on a 1920 by 1080 screen, sw * 0.18f gives x = 345.6 and sh * 0.2f gives y = 216.
	/// </summary>
	private float sw = Screen.width;
	private float sh = Screen.height;
	/// <summary>
	/// Drawn in place of a level button whose predecessor is not yet marked complete, in the same
	/// rect the button would use, so locked and open cells line up.
	/// </summary>
	public Texture locker;
	public Texture levelback;
	/// <summary>
	/// Played through this object's AudioSource when a level cell is clicked; GetComponent is
	/// called at each click, so an AudioSource must sit on the same GameObject.
	/// </summary>
	public AudioClip buttonclik;

	/// <summary>
	/// Current page of the grid, kept in the range 1 to 3 by the two side buttons; it is public and
	/// shows in the Inspector, but Start overwrites it.
	/// </summary>
	public int counter ;

	// Use this for initialization
	void Start () {
	
		// Each time the component starts, the screen opens on the first page, levels 31 to 42.
		counter = 1 ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The layout is rebuilt from scratch on each GUI pass, so the only state carried between calls
	/// is counter and what PlayerPrefs has stored.
	/// </summary>
	void OnGUI(){
				// Set before drawing so every button picks up this skin; customStyles must have at
				// least three entries, since indices 0, 1 and 2 are read below.
				GUI.skin = mySkin;

				// Drawn first so the buttons and lock textures that follow are painted over it.
				GUI.DrawTexture(new Rect(0,0,sw,sh),levelback);

				// The right-hand button moves to the next page and wraps from 3 back to 1; a value
				// outside the range, such as 5, also lands on 1. Because it runs before the
				// switch, the new page is drawn in the same pass.
				if (GUI.Button (new Rect (sw * 0.8f, sh * 0.45f, sw * 0.1f, sh * 0.15f), "",mySkin.customStyles[1])) {

			if(counter < 3)
					counter = counter + 1 ;
			else{
			
					counter = 1 ;
			
			}


				}
		// The left-hand button steps back and wraps from 1 to 3; any value of 1 or below, such as
		// 0, becomes 3.
		if (GUI.Button (new Rect (sw * 0.009f, sh * 0.45f, sw * 0.1f, sh * 0.15f), "",mySkin.customStyles[2])) {
						if(counter > 1)
					counter = counter - 1 ;
					else
						counter = 3 ;
				}
		// Only pages 1, 2 and 3 have a case; any other counter value draws the background and side
		// buttons with no level cells. Cells sit on a grid of four columns and three rows: x at
		// 0.18, 0.33, 0.48 and 0.63 of the width, y at 0.2, 0.45 and 0.7 of the height, each cell
		// 0.12 wide and 0.2 tall.
		switch(counter){
				//******************************************* Rows 1***********************************************
		case 1: 



			// Level 31 has no unlock check and is always clickable. A click raises menuback's
			// static loadbar flag, which menuback's OnGUI uses to cover the screen with its
			// loading texture. The scene is then requested by name, so it must be in the build
			// under exactly that name.
			if (GUI.Button (new Rect (sw * 0.18f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "31", mySkin.customStyles [0])) {
				menuback.loadbar = true;
				Application.LoadLevel ("level 31");
				GetComponent<AudioSource> ().PlayOneShot (buttonclik);
			} 

			// This is the unlock rule for every later cell: level N is open only when the int
			// stored under the key of level N-1 equals 1. A missing key reads as 0, so with
			// nothing saved only 31 is open; any other stored value, such as 2, also keeps the
			// cell locked.
			if (PlayerPrefs.GetInt ("level 31") == 1) {

				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "32", mySkin.customStyles [0])) {
				menuback.loadbar = true;
					Application.LoadLevel ("level 32");
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				}
			} else {

				// A locked cell gets only the texture and no button, so clicks on it do nothing.
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);


			}
//***************** level 33 
			if (PlayerPrefs.GetInt ("level 32") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "33", mySkin.customStyles [0])) {
				menuback.loadbar = true;		
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
					Application.LoadLevel ("level 33");}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}


//***************** level 34 

			if (PlayerPrefs.GetInt ("level 33") == 1) {

				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "34", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 34");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);


			}
//***********************level 35
			if (PlayerPrefs.GetInt ("level 34") == 1) {


				// The second row starts at y = 0.45 of the height; level 35 is unlocked by the key
				// of level 34 from the row above, so the chain carries on across row ends.
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "35", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 35");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);


			}
//***************level 36
			if (PlayerPrefs.GetInt ("level 35") == 1) {


				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "36", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 36");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);


			}
//************************ level 37
			if (PlayerPrefs.GetInt ("level 36") == 1) {
				
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "37", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 37");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
		//************************************* level 38

			if (PlayerPrefs.GetInt ("level 37") == 1) {

				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "38", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 38");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);


			}
			
			
		//*************************************** level 39

			if (PlayerPrefs.GetInt ("level 38") == 1) {

				// The third row is at y = 0.7; level 42 closes page 1, and its key unlocks 43, the
				// first cell of page 2.
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "39", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 39");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);


			}
			
			
		//*************************************** level 40
			if (PlayerPrefs.GetInt ("level 39") == 1) {

				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "40", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 40");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);


			}
			
			
		//************************************************ level 41
			if (PlayerPrefs.GetInt ("level 40") == 1) {

				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "41", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 41");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);


			}
			
			
		//******************************************** level 42
			if (PlayerPrefs.GetInt ("level 41") == 1) {


				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "42", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 42");
				}
			} else {

				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);


			}
			
			break;
			
			//*************************************** Rows2 *************************************
		case 2: 
			

			// Page 2 has no always-open cell: its first level, 43, depends on level 42 from page
			// 1, so the whole page shows locked until that key is set. The pages themselves are
			// never locked, so the side buttons reach any of them.
			if (PlayerPrefs.GetInt ("level 42") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "43", mySkin.customStyles [0])) {
				menuback.loadbar = true;
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
					Application.LoadLevel ("level 43");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//***************** level 44
			
			if (PlayerPrefs.GetInt ("level 43") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "44", mySkin.customStyles [0])) {
				menuback.loadbar = true;
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
					Application.LoadLevel ("level 44");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//***************** level 45
			
			
			if (PlayerPrefs.GetInt ("level 44") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "45", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 45");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//***************** level 46
			if (PlayerPrefs.GetInt ("level 45") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "46", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 46");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//*****	************ level 47
			if (PlayerPrefs.GetInt ("level 46") == 1) {
				
				
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "47", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 47");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//***************level 48
			if (PlayerPrefs.GetInt ("level 47") == 1) {
				
				
				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "48", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 48");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			
//****************level 49
			if (PlayerPrefs.GetInt ("level 48") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "49", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 49");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
//************************level 50
			
			if (PlayerPrefs.GetInt ("level 49") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "50", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 50");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			//*****************level 51
			if (PlayerPrefs.GetInt ("level 50") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "51", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 51");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			// Levels 52 to 54 fill the third row of page 2 under the same rule; 54's key carries
			// over to the first cell of page 3.
			if (PlayerPrefs.GetInt ("level 51") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "52", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 52");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			if (PlayerPrefs.GetInt ("level 52") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "53", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 53");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			if (PlayerPrefs.GetInt ("level 53") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.7f, sw * 0.12f, sh * 0.2f), "54", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 54");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.7f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			break ;
			//******************************************* Rows3**************************************
		case 3:
			
			// Page 3 holds only six levels, 55 to 60, in its first two rows; the third row stays
			// empty apart from the background.
			if (PlayerPrefs.GetInt ("level 54") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "55", mySkin.customStyles [0])) {
				menuback.loadbar = true;
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
					Application.LoadLevel ("level 55");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			//****************** level 56
			if (PlayerPrefs.GetInt ("level 55") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "56", mySkin.customStyles [0])) {
				menuback.loadbar = true;
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
					Application.LoadLevel ("level 56");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			//**************** level 57
			if (PlayerPrefs.GetInt ("level 56") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "57", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 57");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.48f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			
			//******************* level 58
			if (PlayerPrefs.GetInt ("level 57") == 1) {
				
				if (GUI.Button (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), "58", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 58");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.63f, sh * 0.2f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			
			
			//**************** level 59
			if (PlayerPrefs.GetInt ("level 58") == 1) {
				
				
				if (GUI.Button (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "59", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 59");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.18f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}
			
			
			//******************** level 60
			if (PlayerPrefs.GetInt ("level 59") == 1) {
				
				// Level 60 is the last cell drawn; no key set after it is read anywhere on this
				// screen.
				if (GUI.Button (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), "60", mySkin.customStyles [0])) {
					GetComponent<AudioSource> ().PlayOneShot (buttonclik);
				menuback.loadbar = true;
					Application.LoadLevel ("level 60");
				}
			} else {
				
				GUI.DrawTexture (new Rect (sw * 0.33f, sh * 0.45f, sw * 0.12f, sh * 0.2f), locker);
				
				
			}

			
			break ;
		}
	}
}
