/*
 * Ends one level. Timer expiry or a cone collision sets the static gameover; reaching the endpoint
 * sets gamesucess. OnGUI then freezes time and draws a failure panel with retry and menu buttons,
 * or a success panel that records the scene as cleared in PlayerPrefs and loads scene 32. Start
 * clears gameover because a static flag would otherwise carry over into a reloaded level.
 */
using UnityEngine;

public class gamelevelthirty : MonoBehaviour {
	public static bool gameover = false;
	public bool gamesucess;
	public timer mytime;
	public GUISkin myskin;
	public AudioClip crashsound;
	public AudioClip levelcleared;
	int counter;
	float SW = Screen.width;
	float SH = Screen.height;
	
	// Use this for initialization
	void Start () {

		counter = 0;
		Time.timeScale = 1;
		gameover = false;
		AudioListener.pause = false;
		gamesucess = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Disabling the timer after it runs out keeps this from firing again.
		if(mytime.targetTime <= 0.0f){
			gameover = true;
			mytime.enabled = false;
		}
	
	}


	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone"){
			gameover = true;
			PlayAudioClip(crashsound, transform.position, 2f);
			
		}
		if(col.gameObject.tag == "endpoint"){
			gamesucess = true;
			PlayAudioClip(levelcleared, transform.position, 2f);
			
		}

	}

	void OnGUI(){
		GUI.skin = myskin;
		if(gameover){
			pause.escape = false;
				// With time scale 0, OnGUI still runs, so the panel buttons keep working.
				Time.timeScale = 0;
			GUI.Box (new Rect(SW*0.3f,SH*0.1f,SW*0.45f,SH*0.35f),string.Empty,
			         myskin.customStyles[0]);

			if(GUI.Button (new Rect(Screen.width*0.4f,Screen.height*0.37f,SW*0.25f,SH*0.08f),string.Empty,myskin.customStyles[11])){
					
			
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause = false;

			
				}

			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.57f,SW*0.25f,SH*0.08f),string.Empty,myskin.customStyles[12])){
					
				Application.LoadLevel(0);
				AudioListener.pause = false;
					
					
				}

			}
			if(gamesucess)
			{	pause.escape = false;
				Time.timeScale = 0;
			string s = Application.loadedLevelName;
			print(s);
			// The scene name is the key; it is written on every GUI pass while the panel is shown.
			PlayerPrefs.SetInt(s,1);
			GUI.Box (new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty,
			         myskin.customStyles[10]);
			if(GUI.Button (new Rect(Screen.width*0.43f,Screen.height*0.65f,SW*0.2f,SH*0.06f),"ENTER",myskin.customStyles[1])){

				
				Application.LoadLevel(32);
				AudioListener.pause = false;
				
				
			}
			}
			
	}
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		//create empty game object for audio source
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20;
		
		//play the audio clip
		source.Play();
		
		// Plays the clip again through this object's own AudioSource at a volume scale of 50.
		GetComponent<AudioSource>().PlayOneShot(clip,50f);
		
		//destroy audio source anfter we played the clip
		Destroy (go, clip.length);
	}


}
