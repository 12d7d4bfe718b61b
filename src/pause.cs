/*
 * Pauses and resumes play. GamePaused mutes every AudioSource found on the last Update, calls
 * ADManager.Paused, flips the static escape flag and sets Time.timeScale to 0 or 1 to match. While
 * escape is set, OnGUI draws a panel with a resume button, which restores time and sound and
 * clears the flag, and a button that loads build index 1.
 */
using UnityEngine;
using UnityEngine.UI ;


	public class pause : MonoBehaviour {
	private Button pauseBtn ;

	
	public GUISkin myskin;
	private AudioSource[] aSource;


	public static bool escape ;
	private float SH = Screen.height ;
	private float SW = Screen.width ;
	
	// Use this for initialization
	void Start () {
	
		escape = false;
		
	}

	void Awake(){




	}

	
	// Update is called once per frame
	void Update () {


		// Rebuilt every frame, so sources created after start are included.
		aSource = FindObjectsOfType<AudioSource>();


	}
	public void GamePaused(){
		
		foreach (AudioSource a in aSource){
			a.mute = true;
		}

	
		ADManager.Paused();
		escape = !escape ;// make escape not escape
		if(escape){
			
			Time.timeScale=0;//  manage the time 
			
		}else{
			Time.timeScale=1;			
			
			
			
		}


	}

	void OnGUI(){
		if (escape) {
			GUI.Box(new Rect(SW * 0.20f, SH * 0.20f, SW * 0.60f, SH * 0.6f),"",myskin.customStyles[2]);
			
			if(GUI.Button(new Rect(SW * 0.48f, SH * 0.40f, SW * 0.25f, SH * 0.125f), "",myskin.customStyles[3])){
				
				Time.timeScale=1;
				foreach (AudioSource a in aSource){
					a.mute = false;
				}
				escape = false;

				
			}
			if(GUI.Button(new Rect(SW * 0.48f, SH * 0.575f, SW * 0.25f, SH * 0.125f), "",myskin.customStyles[4])){
				
				Application.LoadLevel(1);
				
				
				
			}
			

			
		}

	}


	

		
	
		
	}
