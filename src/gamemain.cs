/*
 * Runs a level. Awake caches the UI panels, including the pause, cleared and failed panels, and
 * turns on the GUI-tagged controls and the car controller. Start then hides the panels, gives the
 * wall children box colliders, spawns the EventSystem, sets the skybox and labels the level.
 * OnCollisionEnter and the timer set gameover or gamesucess; Update turns either into frozen time
 * and a Failed or Cleared panel whose buttons are wired once. GamePaused and Resume switch time
 * scale, muting and GUiHolder, and the navigation methods load scenes while telling ADManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class gamemain : MonoBehaviour {
	
	public bool gameover ;
	public bool gamesucess ;
	public timer mytime;
	public GUISkin myskin;
	public AudioClip crashsound;
	public AudioClip levelcleared;
	int counter;
	int count;
	float SW = Screen.width;
	float SH = Screen.height;
	Material skyBox;
	Button btn;

	BoxCollider bx = new BoxCollider();

	Transform[] walls,walls1,walls2,walls3;

	GameObject eventS;
	//  UI
	GameObject _Paused,_Cleared,_Failed,_Camera,_Timer,_PauseBtn,_CurrentLevel;
	Text levelName;
	private AudioSource[] allAudioSources;
	AudioSource[] aSource;

	// UI2
	GameObject ui;
	GameObject[] guiContents ;
	// Paused
	Button pauseBtn,resume,replay,next,level ,home;
	public static bool escape;
	private CarUserControl refCarControl;
	void Awake(){
		ui = GameObject.Find ("ui");
		if (ui == null) {			
			print ("null");}else{
			
			ui.gameObject.SetActive(false);
		}
		pauseBtn = GameObject.Find ("Paused").GetComponent<Button> ();
		// Find all UI object
		_Paused = GameObject.Find ("Paused");
		_Cleared = GameObject.Find ("Cleared");
		_Failed = GameObject.Find ("Failed");
		pauseBtn = GameObject.Find ("PausedBtn").GetComponent<Button> ();


		// Load prefabs
		eventS = Resources.Load ("EventSystem") as GameObject;
		
		// Load SkyBox
		skyBox = Resources.Load ("Skybox11") as Material;
		
		// Holders
		levelName = GameObject.Find ("LevelName").GetComponent<Text> ();

		// UI2
		guiContents = GameObject.FindGameObjectsWithTag ("GUI");
		refCarControl = FindObjectOfType<CarUserControl> ();



		// Must run after guiContents and refCarControl are found above.
		GUiHolder (true);


	}

	// Use this for initialization
	void Start () {
		ADManager.HideBanner ();
		// The panels are found in Awake while still active, because GameObject.Find returns only
		// active objects, and only then are they hidden.
		_Paused.gameObject .SetActive (false);
		
		_Cleared.gameObject .SetActive (false);
		
		_Failed.gameObject .SetActive (false);
		walls = GameObject.Find ("Walls").GetComponentsInChildren<Transform>(); 
		walls1 = GameObject.Find ("Walls (1)").GetComponentsInChildren<Transform>();
		walls2 = GameObject.Find ("Walls (2)").GetComponentsInChildren<Transform>();
		walls3 = GameObject.Find ("Walls (3)").GetComponentsInChildren<Transform>();

		//------------------------------------------------------------
		foreach (Transform b in walls) {
		// GetComponentsInChildren also returns deeper descendants; the parent name check keeps
		// only direct children. The null check avoids a second collider.
		if (b.parent.name == "Walls") {
			if(b.gameObject.GetComponent<BoxCollider>() == null){
			b.gameObject.AddComponent(typeof (BoxCollider));
			b.gameObject.GetComponent<BoxCollider> ().center = new Vector3 (0.000501093f, 0.02618182f, -0.0003387451f);	
			b.gameObject.GetComponent<BoxCollider> ().size = new Vector3 (0.1143806f, 0.05462551f, 0.01619705f);
			}
		}
		}
		
		// Same collider setup for the second wall group.
		foreach (Transform b in walls1) {
			if (b.parent.name == "Walls (1)") {
				if(b.gameObject.GetComponent<BoxCollider>() == null){
				b.gameObject.AddComponent(typeof (BoxCollider));
				b.gameObject.GetComponent<BoxCollider> ().center = new Vector3 (0.000501093f, 0.02618182f, -0.0003387451f);	
				b.gameObject.GetComponent<BoxCollider> ().size = new Vector3 (0.1143806f, 0.05462551f, 0.01619705f);
				}
			}
		}
		
		// Same collider setup for the third wall group.
		foreach (Transform b in walls2) {
			if (b.parent.name == "Walls (2)") {
				if(b.gameObject.GetComponent<BoxCollider>() == null){
					b.gameObject.AddComponent(typeof (BoxCollider));
				b.gameObject.GetComponent<BoxCollider> ().center = new Vector3 (0.000501093f, 0.02618182f, -0.0003387451f);	
				b.gameObject.GetComponent<BoxCollider> ().size = new Vector3 (0.1143806f, 0.05462551f, 0.01619705f);
				}
			}
		}
		
		// Same collider setup for the fourth wall group.
		foreach (Transform b in walls3) {
			if (b.parent.name == "Walls (3)") {
				if(b.gameObject.GetComponent<BoxCollider>() == null){
				b.gameObject.AddComponent(typeof (BoxCollider));
				b.gameObject.GetComponent<BoxCollider> ().center = new Vector3 (0.000501093f, 0.02618182f, -0.0003387451f);	
				b.gameObject.GetComponent<BoxCollider> ().size = new Vector3 (0.1143806f, 0.05462551f, 0.01619705f);
				}
			}
		}
		//------------------------------------------------------------
		// Instantiate EventSystem
		Instantiate (eventS);
		
		// Load Skybox
		RenderSettings.skybox = skyBox;
		
		
		
		counter = 0;
		count = 0;
		Time.timeScale = 1;
		gameover = false;
		AudioListener.pause = false;
		gamesucess = false;
		
		// For a scene named "level 12", Substring(5) gives " 12", so the label shows "Level :
		// 12".
		levelName.text = "Level : "+Application.loadedLevelName.Substring (5);

		// Added once in Start, so the pause button has a single handler.
		pauseBtn.onClick.AddListener(() => {
			GamePaused();
		});
		


	}


	public void GUiHolder(bool status){

		foreach (var gui in guiContents) {
			gui.gameObject.SetActive(status);
		}
		// The car controller is switched together with the HUD, so hiding the HUD also stops
		// driving input.
		refCarControl.enabled = status;
	}

	/// <summary>
	/// Each pause replaces the resume, levels and replay listeners, so repeated pauses do not stack
	/// handlers.
	/// </summary>
	public void GamePaused(){
		ADManager.ShowBanner (8);
		ADManager.Paused ();
		foreach(AudioSource aud in aSource){
			aud.mute = true;
		}

		_Paused.gameObject.SetActive(true);
		resume = GameObject.Find("RESUME").GetComponent<Button>();
		replay = GameObject.Find("REPLAY").GetComponent<Button>();
		level = GameObject.Find("LEVELS").GetComponent<Button>();
		
		

		resume.onClick.RemoveAllListeners();
		resume.onClick.AddListener(() =>{
			Resume();	
			
		});


		level.onClick.RemoveAllListeners();
		level.onClick.AddListener(()=> {
			Levels();
		});

		replay.onClick.RemoveAllListeners();
		replay.onClick.AddListener(()=>{
			Replay();

		});

		// Freezes scaled time. Resume sets it back to 1 and undoes the muting and GUiHolder call.
		Time.timeScale=0f;

		GUiHolder (false);
	}

	public void Replay(){
		ADManager.HideBanner ();
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Levels(){
		ADManager.HideBanner ();
		Application.LoadLevel (1);

	}
	public void Home(){
		ADManager.HideBanner ();
		Application.LoadLevel (0);
		
	}
	public void Next(){
		ADManager.HideBanner ();
		// From "level 12", parsing " 12" gives 12, so this loads "level 13"; the leading space is
		// accepted by int.Parse.
		Application.LoadLevel ("level " + (int.Parse (Application.loadedLevelName.Substring (5)) + 1));
		
	}
	public void Resume(){
		ADManager.HideBanner ();
		GUiHolder (true);
		foreach(AudioSource aud in aSource){
			aud.mute = false;
		}
		Time.timeScale=1f;
		_Paused.gameObject .SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Sources are re-collected every frame so mute and unmute reach ones created during play,
		// such as one-shot sound objects; the fail and clear panels leave their own sound playing.
		aSource = FindObjectsOfType<AudioSource>() ;

		// Disabling the timer after it runs out keeps this from firing again.
		if(mytime.targetTime <= 0.0f){
			gameover = true;
			mytime.enabled = false;
		}

		if (gameover) {
						// Time freeze and hidden HUD are reapplied every frame; count limits the
						// panel, listeners, vibration and ad calls to one time.
						GUiHolder (false); 
			Time.timeScale =0f;
			// count is shared with the cleared branch below, so only whichever panel is set up
			// first gets its listeners.
			if (count < 1) { 
					_Failed.gameObject .SetActive (true);

					// Looked up only after the panel is active, since GameObject.Find sees only
					// active objects.
					replay = GameObject.Find ("REPLAY").GetComponent<Button> ();
					level = GameObject.Find ("LEVELS").GetComponent<Button> ();
					home = GameObject.Find ("HOME").GetComponent<Button> ();
					replay.onClick.AddListener (() => {
							Replay();	
			
					});
					
			
					level.onClick.AddListener (() => {
							Levels();
					});
			
					home.onClick.AddListener (() => {
							Home();
					});

					foreach (AudioSource aud in aSource) {
							// Leaves the crash sound unmuted while everything else goes silent.
							if (aud.clip != crashsound) aud.mute = true;
					}

					Handheld.Vibrate ();
					ADManager.Failed ();
					ADManager.ShowBanner (8);
					count++;
			}
				}
		if (gamesucess) {
			GUiHolder (false); 
			Time.timeScale = 0;
			// Marks the level cleared under its scene name, on every frame while gamesucess holds.
			PlayerPrefs.SetInt (Application.loadedLevelName, 1);
			
			if (count < 1) {
					_Cleared.gameObject .SetActive (true);
					replay = GameObject.Find ("REPLAY").GetComponent<Button> ();
					next = GameObject.Find ("NEXT").GetComponent<Button> ();
					home = GameObject.Find ("HOME").GetComponent<Button> ();

					next.onClick.AddListener (() => {
							Next();
					});
					
					
					replay.onClick.AddListener (() => {
							Replay();	

					});
					
					
					home.onClick.AddListener (() => {
							Home();

					});
				
					foreach (AudioSource aud in aSource) {
							// Leaves the level-cleared sound unmuted.
							if (aud.clip != levelcleared) aud.mute = true;
					}
					ADManager.Cleared ();
					ADManager.ShowBanner (8);
					count++;
			}
				}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone"){
			// Stops every source before the crash clip is played, so only that sound is heard.
			StopAllAudio();
			gameover = true;
			// Unpauses the listener so the crash clip can be heard.
			AudioListener.pause = false ;
			PlayAudioClip(crashsound, transform.position, 0.5f);
			
		}
		if(col.gameObject.tag == "endpoint"){
			StopAllAudio();
			gamesucess = true;
			PlayAudioClip(levelcleared, transform.position, 0.5f);
			
		}
		
	}
	

	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20;
		
		//play the audio clip
		source.Play();
		
		// Plays the clip a second time through this object's own AudioSource at a volume scale of
		// 2.
		GetComponent<AudioSource>().PlayOneShot(clip,2f);
		
		//destroy audio source anfter we played the clip
		Destroy (go, clip.length);
	}

	void StopAllAudio(){
		// Stop halts playback, unlike the mute used when pausing, so stopped sounds do not resume
		// later.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach(AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	IEnumerator allsounds(){
		yield return new WaitForSeconds(2.0f);
		StopAllAudio ();
	}

	
	
}
