/*
 * Runs a countdown before play: finaltime counts down from 4, showing the digits 3, 2 and 1 in
 * red, yellow and green, then G O, and at 0 it raises the static startgame flag. targetTime counts
 * down separately into the TimerToShow text, which Awake finds and hides and which OnGUI shows
 * along with G O. The MusicOn preference is re-read each frame to pause or resume audio.
 */
using UnityEngine;
using UnityEngine.UI;


public class timer : MonoBehaviour {

	private Text time ;
	public float targetTime = 3.0f;
	public static bool startgame ;
	public GUIStyle style ;
	public GUIStyle style2 ;
	private string GO = "G O";
	private float finaltime = 4;
	private bool ShowlLabel = true ;
	private bool ShowlLabe2 = true ;
	private bool ShowlLabe3 = true ;
	private float SW = Screen.width ;
	private float SH = Screen.height ;

	// Use this for initialization
   void Start () {

		ShowlLabel = false;
		startgame = false;
		ShowlLabe3 = false ;
		Time.timeScale = 1;
		Invoke ("ShowTime", 0.5f);

	}

    void Awake() {

			time = GameObject.Find ("TimerToShow").GetComponent<Text> ();
		time.gameObject.SetActive (false);
	


	}
	// Update is called once per frame
	void Update () {

		targetTime -= Time.deltaTime;
		finaltime -= Time.deltaTime;

		// The cast truncates toward zero, so 2.7 seconds shows as 2 Sec.
		time.text = ((int)targetTime).ToString () + " Sec";


		if (PlayerPrefs.GetString ("MusicOn") == "True") {
				AudioListener.pause = false;
				GetComponent<AudioSource> ().enabled = true;
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			AudioListener.pause = true;
			GetComponent<AudioSource> ().enabled = false;
		}


		if (targetTime <= 6) {

			style.normal.textColor = Color.red;



		}

		if (finaltime <= 0) {


			ShowlLabe2 = false;
			ShowlLabel = true ;
			startgame = true;
			ShowlLabe3 = false;


		}
		// This check runs after the one above, so once finaltime reaches 0, ShowlLabe3 is set back
		// to true each frame. OnGUI then clears it because ShowlLabel is true, which hides G O.
		if (finaltime <= 1) {
			ShowlLabe3 = true ;
			ShowlLabe2 = false ;

		}		
		
		
		if (finaltime <= 4){
			style2.normal.textColor  = Color.red;
		}

		if (finaltime <= 3){
			style2.normal.textColor  = Color.yellow;
		}
		if (finaltime <= 2){
			style2.normal.textColor  = Color.green;
		}



	}
	void ShowTime(){


		Invoke ("HideTime", 0.5f);

	}
	void HideTime(){
		if (targetTime <= 6) {
			ShowlLabel = false;

				Invoke ("ShowTime", 0.5f);

			}
	}

	void OnGUI(){
		if (ShowlLabel) {
			ShowlLabe3 = false ;

		} 
		if (ShowlLabe2) {
			
			GUI.Label (new Rect (SW * 0.45f, SH * 0.45f, 0, 0), " " + ((int)finaltime).ToString (), style2);

		} 
		if (ShowlLabe3) {
			GUI.Label (new Rect (SW * 0.45f, SH * 0.45f, 0, 0), " " + GO, style2);
			time.gameObject.SetActive (true);
				}
	}
}
