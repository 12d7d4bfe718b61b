/*
 * Draws a paged level-select menu with immediate-mode GUI. Two arrow buttons cycle counter through
 * pages 1 to 3 with wraparound, and a switch draws the levels for the current page on a grid of
 * four columns and three rows. Level 1 is always open. Every other level N shows a button only
 * when the PlayerPrefs key "level N-1" equals 1, and otherwise draws the locker texture in the
 * same cell. Clicking an open level sets menuback.loadbar, plays the click sound and loads the
 * scene named "level N".
 */
using UnityEngine;

public class levelselection : MonoBehaviour {
	
	
	public GUISkin mySkin;
	public Texture locker;
	public Texture levelback;
	public AudioClip buttonclik;
	/// <summary>
	/// Current page, from 1 to 3; it is public, but Start overwrites any Inspector value with 1.
	/// </summary>
	public int counter;

	/// <summary>
	/// Screen size is captured once at construction; every rectangle in OnGUI is a fraction of
	/// these two values.
	/// </summary>
	private float sw=Screen.width;
	private float sh=Screen.height;

	// Use this for initialization
	void Start () {
	// The menu always opens on the first page.
	counter=1;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity may call this several times per frame for layout and input events; a GUI.Button
	/// returns true only on the event that completes a click.
	/// </summary>
	void OnGUI()
	{
		GUI.skin=mySkin;
		// The background is drawn first so the buttons and locker textures painted afterwards
		// appear over it.
		GUI.DrawTexture(new Rect(0.0f,0.0f,sw,sh),levelback);
		
		// The right-hand arrow advances the page and wraps from 3 back to 1.
		if(GUI.Button(new Rect(sw*0.8f,sh*0.45f,sw*0.1f,sh*0.15f),string.Empty,mySkin.customStyles[1]))
		{
			if(counter <3)
			{
				counter++;
			}
			else
				counter =1;
		}
		
		// The left-hand arrow steps back a page and wraps from 1 to 3, so pressing it on page 1
		// shows page 3.
		if(GUI.Button(new Rect(sw*0.009f,sh*0.45f,sw*0.1f,sh*0.15f),string.Empty,mySkin.customStyles[2]))
		{
			if(counter >1)
			{
				counter--;
			}
			else
				counter =3;
		}
		
		// Each page uses the same grid: columns at 0.18, 0.33, 0.48 and 0.63 of the width, rows at
		// 0.2, 0.45 and 0.7 of the height, and each cell is 0.12 by 0.2 of the screen. Page 1
		// holds levels 1 to 12, page 2 holds 13 to 24, and page 3 holds 25 to 30.
		switch(counter)
		{
			
		// Page 1: level 1 has no unlock check, so it is the start of the chain.
		case 1:

		// LEVEL  1
			if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"1",mySkin.customStyles[0]))
			{
				// In this button, loadbar is set and LoadLevel is called before the click sound is
				// played; the other buttons run these three steps in varying orders.
				menuback.loadbar = true;
				Application.LoadLevel("level 1");
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			}
			
			//LEVEL 2
			if(PlayerPrefs.GetInt("level 1")==1)
			{
				// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save every level
				// after 1 shows the locker until the previous level stores 1.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"2",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					Application.LoadLevel("level 2");
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);	
			
			// LEVEL 3
			if(PlayerPrefs.GetInt("level 2") ==1)
			{
				// Level 3 is unlocked by the "level 2" key and takes the third column of the top
				// row.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"3",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					Application.LoadLevel("level 3");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 4
			if(PlayerPrefs.GetInt("level 3") ==1)
			{
				// Level 4 fills the last column of the top row, at 0.63 of the width.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"4",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 4");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 5	
			if(PlayerPrefs.GetInt("level 4") ==1)
			{
				// The second row starts again at the first column, 0.45 of the height down; level
				// 5 waits on the "level 4" key.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"5",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 5");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			//LEVEL 6
			if(PlayerPrefs.GetInt("level 5") ==1)
			{
				// Level 6 sits at column two of row two.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"6",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 6");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 7
			if(PlayerPrefs.GetInt("level 6") ==1)
			{
				// On a 1920 by 1080 screen, level 7's cell starts at x 921.6 and y 486 and
				// measures 230.4 by 216.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),"7",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 7");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 8
			if(PlayerPrefs.GetInt("level 7") ==1)
			{
				// Level 8 closes the second row.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),"8",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 8");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 9
			if(PlayerPrefs.GetInt("level 8") ==1)
			{
				// The third row starts at 0.7 of the height; its cells end at 0.9, which leaves a
				// margin at the bottom.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),"9",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 9");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			//LEVEL 10
			if(PlayerPrefs.GetInt("level 9") ==1)
			{
				// Level 10 needs the "level 9" key.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),"10",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 10");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 11	
			if(PlayerPrefs.GetInt("level 10") ==1)
			{
				// Level 11 is in the third column of the last row.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),"11",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 11");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			// LEVEL 12
			if(PlayerPrefs.GetInt("level 11") ==1)
			{
				// Level 12 is the last cell on page 1; its completion key unlocks the first level
				// of page 2.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),"12",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 12");
				}
				
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			// C# needs each case section to end in a jump, so break closes page 1.
			break;
			
		// Page 2 reuses page 1's cells, so level 13 takes level 1's position and level 24 takes
		// level 12's.
		case 2:
			
			//LEVEL 13
			if(PlayerPrefs.GetInt("level 12") ==1)
			{
				// Level 13 unlocks from "level 12", which joins the chain across pages; a player
				// reaches it from page 1 with either arrow.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"13",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					Application.LoadLevel("level 13");	
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 14
			if(PlayerPrefs.GetInt("level 13") ==1)
			{
				// Level 14 waits on the "level 13" key.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"14",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					Application.LoadLevel("level 14");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			// LEVEL 15
			if(PlayerPrefs.GetInt("level 14") ==1)
			{
				// Level 15 is in the third column, top row.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"15",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 15");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 16
			if(PlayerPrefs.GetInt("level 15") ==1)
			{
				// Level 16 ends the top row of page 2.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"16",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 16");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 17	
			if(PlayerPrefs.GetInt("level 16") ==1)
			{
				// Level 17 begins the second row, mirroring level 5's cell.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"17",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 17");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			//LEVEL 18
			if(PlayerPrefs.GetInt("level 17") ==1)
			{
				// Level 18 needs the "level 17" key.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"18",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 18");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 19
			if(PlayerPrefs.GetInt("level 18") ==1)
			{
				// Level 19 is in the third column of the middle row.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),"19",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 19");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 20
			if(PlayerPrefs.GetInt("level 19") ==1)
			{
				// Level 20 ends the middle row.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),"20",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 20");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 21
			if(PlayerPrefs.GetInt("level 20") ==1)
			{
				// Level 21 begins the bottom row of page 2.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),"21",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 21");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			//LEVEL 22
			if(PlayerPrefs.GetInt("level 21") ==1)
			{
				// Level 22 needs the "level 21" key.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),"22",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 22");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 23	
			if(PlayerPrefs.GetInt("level 22") ==1)
			{
				// Level 23 is in the third column of the bottom row.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),"23",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 23");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			// LEVEL 24
			if(PlayerPrefs.GetInt("level 23") ==1)
			{
				// Level 24 is the last cell of page 2; storing its key opens page 3's first level.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),"24",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 24");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
			break;
		// Page 3 fills only the top two rows, so the bottom row's cells stay empty apart from the
		// background.
		case 3:
			
			//LEVEL 25
			if(PlayerPrefs.GetInt("level 24") ==1)
			{
				// Level 25 unlocks from the "level 24" key written when level 24 succeeds.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"25",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					Application.LoadLevel("level 25");	
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 26
			if(PlayerPrefs.GetInt("level 25") ==1)
			{
				// Level 26 takes the second column, top row.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"26",mySkin.customStyles[0]))
				{
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					Application.LoadLevel("level 26");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			// LEVEL 27
			if(PlayerPrefs.GetInt("level 26") ==1)
			{
				// Level 27 needs the "level 26" key.
				if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"27",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 27");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 28
			if(PlayerPrefs.GetInt("level 27") ==1)
			{
				// Level 28 ends the top row of page 3.
				if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"28",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 28");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
			//LEVEL 29	
			if(PlayerPrefs.GetInt("level 28") ==1)
			{
				// Level 29 begins the middle row.
				if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"29",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 29");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			//LEVEL 30
			if(PlayerPrefs.GetInt("level 29") ==1)
			{
				// Level 30 is the last level in the menu; no button reads the "level 30" key.
				if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"30",mySkin.customStyles[0]))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 30");
				}
				
			}
			else
				GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			// No case matches a counter outside 1 to 3, so only the background and arrows would be
			// drawn for such a value.
			break;
			
		}
	}
}
