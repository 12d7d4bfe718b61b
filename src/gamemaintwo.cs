/*
 * Runs the end-of-round logic for one scene. Update ends the round when the timer's targetTime
 * reaches zero or when childmakerb.semicol is raised. Collisions with "cone" or "endpoint" tagged
 * objects set the failure, success or alonetruck flags. OnGUI reads those flags on every GUI pass
 * to freeze time and draw the matching panel with its buttons. Start resets the static gameover
 * flag and the time scale, because a static value carries over when the scene is reloaded.
 */
using UnityEngine.UI;
using UnityEngine;

public class gamemaintwo: MonoBehaviour {
	
	/// <summary>
	/// Static, so other scripts can read or set it, and its value outlives a scene load until Start
	/// clears it.
	/// </summary>
	public static bool gameover = false;
	public bool gamesucess;
	public timer mytime;
	GameObject col;	
	GameObject semi;
	public GUISkin myskin;
	public AudioClip crashsound;
  	public bool alonetruck;
  	public AudioClip levelcleared;
	int counter;
	
	/// <summary>
	/// Screen size is read once when the component is constructed; the panel rectangles below are
	/// fractions of these stored values.
	/// </summary>
	private float SW= Screen.width;
	private float SH= Screen.height;
	int count;
	private Text levelName;
	private Text time;
	
	void Start () {
		counter = 0;
		
		Time.timeScale=1;
		gameover=false;
		AudioListener.pause= false;
		gamesucess =false;
		// Depends on Awake having already found the LevelName text, since Unity runs Awake before
		// Start.
		levelName.text = Application.loadedLevelName ;
	}
	

	void Awake()
	{
		levelName = GameObject.Find ("LevelName").GetComponent<Text> ();
		time=GameObject.Find ("Timer").GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{	
		col = GameObject.Find("cl");
		semi = GameObject.Find("jointpoint");
		
		// Both objects are looked up by name every frame; once they are within 4 world units, the
		// collider on "cl" is switched off.
		if(Vector3.Distance(col.transform.position,semi.transform.position) <= 4)
		{
			
			
			col.GetComponent<Collider>().enabled= false;
		}
		
		if(mytime.targetTime <=0)
		{
			gameover=true;
			mytime.enabled = false;
		}
		if(childmakerb.semicol == true)
		{
			gameover =true;
			mytime.enabled = false;
			// The shared flag is cleared after it is consumed, so this branch runs once per raise.
			childmakerb.semicol = false;
		}

		if(gameover == true && count <1)
		{
			count++;
		}
		if(gamesucess == true && count <1)
		{
			count ++;
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="cone")
		{
			gameover = true;
			PlayAudioClip(crashsound,transform.position,500);
		}
		
		// Reaching the endpoint counts as success only while childmakerb.semiconfm is true;
		// otherwise the alonetruck panel is raised instead.
		if(col.gameObject.tag=="endpoint"&& childmakerb.semiconfm)
		{
			gamesucess =true;
			alonetruck=false;
			PlayAudioClip(levelcleared,transform.position,500);
		}
		
		if(col.gameObject.tag=="endpoint" && !childmakerb.semiconfm)
		{
		
			alonetruck=true;
			gamesucess =false;
		}
		
	}

	void OnGUI()
	{
		GUI.skin = myskin;
		if(gameover)
		{
			pause.escape=false;
			// A timeScale of 0 freezes physics and scaled timing while the panel is shown; Start
			// sets it back to 1 after a reload.
			Time.timeScale=0;
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.45f,SH*0.35f),string.Empty,myskin.customStyles[0]);
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.37f,SW*0.25f,SH*0.08f),"REPLAY", myskin.customStyles[1]))
			{
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause=false;
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.57f,SW*0.25f,SH*0.08f),"MENU",myskin.customStyles[1]))
			{
				Application.LoadLevel(0);
				AudioListener.pause=false;
			}
		}
			
		
		if(gamesucess)
		{
			pause.escape=false;
			Time.timeScale=0;
			string LevelN=Application.loadedLevelName;
			print(LevelN);
			// Stores 1 under the scene name on every GUI pass while success is shown; the level
			// selection menu reads this key to unlock the next level.
			PlayerPrefs.SetInt(LevelN,1);
			
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f, SH*0.4f),string.Empty,myskin.customStyles[2]);
			
			
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.4f,SW*0.25f,SH*0.07f),"NEXT",myskin.customStyles[1]))
			{
				// Loads by build index plus one, so the following level must sit directly after
				// this scene in the build order.
				Application.LoadLevel(Application.loadedLevel+1);
				AudioListener.pause=false;
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.55f,SW*0.25f,SH*0.07f),"MENU",myskin.customStyles[1]))
			{
				AudioListener.pause=false;
				Application.LoadLevel(0);
			}
			
		}
		
		if(alonetruck)
		{
			Time.timeScale=0;
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty ,myskin.customStyles[8]);
      		if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.76f, SW*0.15f, SH*0.05f), "OK", myskin.customStyles[1]))
      		{
      			alonetruck=false;
				// Dismissing the panel resumes time, and clearing the flag stops the panel from
				// being drawn on the next pass.
				Time.timeScale=1;
      		}
      		
		}
		
	}
	
	
	/// <summary>
	/// Plays the clip twice. One copy plays through a temporary object at position, which is
	/// destroyed after clip.length seconds. The other copy plays through this object's own
	/// AudioSource with PlayOneShot.
	/// </summary>
	void PlayAudioClip (  AudioClip clip ,   Vector3 position ,  float volume )  
	{ 
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>(); 
		source.clip = clip; 
		source.volume = volume;
		source.minDistance=20; 
		source.Play(); 
		GetComponent<AudioSource>().PlayOneShot(clip, 50);
		Destroy(go, clip.length);
		
	}	
}
