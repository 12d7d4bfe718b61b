// The host's scenes: builds each scene's objects as the scripts look them up, sets the fields that the
// scenes' inspectors would set, and wires each uGUI button to the method the scene calls.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	// Levels 29 and 30 stand last: the scripts load indices 32 and 33 by number.
	public static readonly string[] BuildSettings = new[] { "Loading", "MainMenu", "ModeSelection", "LevelSelection_Normal" }
		.Concat (Enumerable.Range (1, 28).Select (n => "level " + n))
		.Concat (new[] { "LevelSelection_Expert" })
		.Concat (Enumerable.Range (31, 30).Select (n => "level " + n))
		.Concat (new[] { "LevelsMenuExpert", "LevelsMenu", "Modes", "VehicleSelect", "level 29", "level 30" }).ToArray ();

	/// <summary>
	/// Must run before Engine.Open: Open finds scene names in these build settings and loading
	/// hands each name to Build.
	/// </summary>
	public static void Install () {
		Engine.BuildSettings = BuildSettings;
		Engine.SceneBuilder = Build;
	}

	/// <summary>
	/// Engine.Load calls this with its building flag set, so Awake and OnEnable wait until Build
	/// returns; fields set after AddComponent are therefore in place before any script wakes.
	/// </summary>
	static void Build (string scene) {
		switch (scene) {
		case "Loading":
			Make ("Loading").AddComponent<LoadingHandler> ();
			GameObject music = Make ("Music", null, "Music");
			music.AddComponent<AudioSource> ().clip = Asset<AudioClip> ("theme");
			music.AddComponent<MusicController> ();
			break;
		case "MainMenu":
			mainmenu menu = Make ("MainMenu").AddComponent<mainmenu> ();
			UIButton ("Play", menu.Play);
			UIButton ("RateUS", menu.RateUS);
			UIButton ("More", menu.More);
			UIButton ("Share", menu.Share);
			UIButton ("Ad", menu.Ad);
			GameObject exit = Make ("Exit");
			// Yes and No are children of Exit, so they follow its active state.
			UIButton ("Yes", menu.yES, exit);
			UIButton ("No", menu.no, exit);
			break;
		case "ModeSelection":
			GamePlayModeSelection modes = Make ("ModeSelection").AddComponent<GamePlayModeSelection> ();
			UIButton ("Normal", modes.Normal);
			// Expert starts locked, so tap Expert is refused and Print marks it locked.
			UIButton ("Expert", modes.Expert).interactable = false;
			break;
		case "LevelSelection_Normal":
			NormalModeLS normal = Make ("LevelSelection").AddComponent<NormalModeLS> ();
			// Buttons 1 to 30, of which only 1 starts interactable; each calls LoadLevel with its
			// own number.
			LevelButtons (1, normal.LoadLevel);
			break;
		case "LevelSelection_Expert":
			ExpertModeLS expert = Make ("LevelSelection").AddComponent<ExpertModeLS> ();
			LevelButtons (31, expert.LoadLevel);
			break;
		case "LevelsMenu":
			Picker (scene, typeof (levelselection));
			break;
		case "LevelsMenuExpert":
			Picker (scene, typeof (levelselectionenhance));
			break;
		case "Modes":
			modeselection mode = Make ("Modes").AddComponent<modeselection> ();
			mode.MainBackgroung = Asset<Texture> ("background");
			mode.mySkin = Skin ();
			// A new style has an empty name, so PrintPass shows no style for what is drawn with
			// it.
			mode.style = new GUIStyle ();
			mode.elocker = Asset<Texture> ("lock");
			break;
		case "VehicleSelect":
			Menu vehicles = Make ("rig").AddComponent<Menu> ();
			vehicles.MOVEMENT_TIME = 1.5f;
			vehicles.MOVEMENT_DISTANCE = 25;
			vehicles.menu = Skin ();
			vehicles.gameObject.AddComponent<truckselection> ().mySkin = Skin ();
			GameObject preview = Make ("preview truck");
			selectedtruck colour = preview.AddComponent<selectedtruck> ();
			// The renderer starts with the Default material; red, green and blue are the materials
			// selectedtruck can put in its place.
			colour.rd = preview.AddComponent<Renderer> ();
			colour.rd.material = Asset<Material> ("Default");
			colour.red = Asset<Material> ("Red");
			colour.green = Asset<Material> ("Green");
			colour.blue = Asset<Material> ("Blue");
			preview.AddComponent<rotatetruck> ();
			break;
		default:
			// Every other build-settings name has the form level N: level 12 gives Substring (6) =
			// 12.
			Level (int.Parse (scene.Substring ("level ".Length)));
			break;
		}
	}

	static void Level (int n) {
		UIText ("TimerToShow");
		GameObject clock = Make ("Clock");
		clock.AddComponent<AudioSource> ().clip = Asset<AudioClip> ("level music");
		timer time = clock.AddComponent<timer> ();
		time.targetTime = 60;
		time.style = new GUIStyle ();
		time.style2 = new GUIStyle ();
		GameObject truck = Make ("truck", null, "Player");
		truck.AddComponent<Rigidbody> ();
		truck.AddComponent<AudioSource> ();
		CarUserControl control = truck.AddComponent<CarUserControl> ();
		// The cone and endpoint carry tags so that hit can find them: hit truck cone or hit truck
		// endpoint.
		Make ("cone", null, "cone").transform.position = new Vector3 (4, 0, 20);
		Make ("endpoint", null, "endpoint").transform.position = new Vector3 (0, 0, 40);
		// Level 30 gets its own script, 31 and above a trailer, and 1 to 29 the parking setup.
		if (n == 30) {
			gamelevelthirty thirty = truck.AddComponent<gamelevelthirty> ();
			thirty.mytime = time;
			thirty.myskin = Skin ();
			thirty.crashsound = Asset<AudioClip> ("crash");
			thirty.levelcleared = Asset<AudioClip> ("cleared");
		} else if (n > 30) {
			Trailer (truck, control, time);
		} else {
			Parking (truck, time);
		}
	}

	static void Parking (GameObject truck, timer time) {
		// Paused, Cleared and Failed each hold their own buttons, so a name such as REPLAY recurs
		// under different parents; null leaves their onClick without a listener.
		UIText ("LevelName");
		GameObject paused = Make ("Paused");
		UIButton ("RESUME", null, paused);
		UIButton ("REPLAY", null, paused);
		UIButton ("LEVELS", null, paused);
		GameObject cleared = Make ("Cleared");
		UIButton ("REPLAY", null, cleared);
		UIButton ("NEXT", null, cleared);
		UIButton ("HOME", null, cleared);
		GameObject failed = Make ("Failed");
		UIButton ("REPLAY", null, failed);
		UIButton ("LEVELS", null, failed);
		UIButton ("HOME", null, failed);
		UIButton ("PausedBtn", null).tag = "GUI";
		Make ("ui");
		GameObject root = Make ("Level");
		// Four wall groups, each with one wall lacking a collider and one with a BoxCollider.
		foreach (string walls in new[] { "Walls", "Walls (1)", "Walls (2)", "Walls (3)" }) {
			GameObject group = Make (walls, root);
			Make ("wall", group);
			Make ("wall", group).AddComponent<BoxCollider> ();
		}
		SimpleActivatorMenu views = Make ("Cameras").AddComponent<SimpleActivatorMenu> ();
		// Only Camera 1 starts active; Print marks the active view with on.
		views.objects = new[] { Make ("Camera 1"), Make ("Camera 2"), Make ("Camera 3") };
		views.objects[1].SetActive (false);
		views.objects[2].SetActive (false);
		UIButton ("Cam", null).tag = "GUI";
		blocker barrier = Make ("barrier").AddComponent<blocker> ();
		barrier.up = Asset<AnimationClip> ("up");
		barrier.down = Asset<AnimationClip> ("down");
		// The model is a child of barrier and holds the Animation that Print asks whether up is
		// playing.
		barrier.model = Make ("barrier model", barrier.gameObject).transform;
		barrier.model.gameObject.AddComponent<Animation> ();
		gamemain main = truck.AddComponent<gamemain> ();
		main.mytime = time;
		main.myskin = Skin ();
		main.crashsound = Asset<AudioClip> ("crash");
		main.levelcleared = Asset<AudioClip> ("cleared");
	}

	/// <summary>
	/// The truck's joint point starts 6 units from the trailer's target point: move the truck to z -6
	/// to bring them together.
	/// </summary>
	static void Trailer (GameObject truck, CarUserControl control, timer time) {
		// jointpoint at z -2 and the target point at z -8 give the 6 units of the summary; cl at z
		// -9 lies between the target and the trailer at z -10.
		Transform jointpoint = Make ("jointpoint", truck).transform;
		jointpoint.position = new Vector3 (0, 0, -2);
		GameObject trailer = Make ("trailer");
		trailer.transform.position = new Vector3 (0, 0, -10);
		trailer.AddComponent<Rigidbody> ();
		Transform target = Make ("target point", trailer).transform;
		target.position = new Vector3 (0, 0, -8);
		GameObject cl = Make ("cl");
		cl.transform.position = new Vector3 (0, 0, -9);
		cl.AddComponent<BoxCollider> ();
		childmakerb hitch = trailer.AddComponent<childmakerb> ();
		// The trailer's joint starts with no connected body, so Print lists no joint until one is
		// set.
		hitch.c = trailer.AddComponent<ConfigurableJoint> ();
		hitch.cr = control;
		hitch.CUBE1 = Make ("CUBE1");
		hitch.TargetPoint = target;
		hitch.myskin = Skin ();
		hitch.jointpoint = jointpoint;
		hitch.TargetVehicle = truck.transform;
		UIText ("LevelName");
		UIText ("Timer");
		pause box = Make ("pause").AddComponent<pause> ();
		box.myskin = Skin ();
		UIButton ("PauseBtn", box.GamePaused);
		Make ("semijoint").AddComponent<semijoint> ().checksemi = true;
		GameObject coupler = Make ("coupler");
		// The coupler gets a joint of its own, separate from the trailer's, held by childmaker.
		coupler.AddComponent<childmaker> ().c = coupler.AddComponent<ConfigurableJoint> ();
		gamemaintwo main = truck.AddComponent<gamemaintwo> ();
		main.mytime = time;
		main.myskin = Skin ();
		main.crashsound = Asset<AudioClip> ("crash");
		main.levelcleared = Asset<AudioClip> ("cleared");
	}

	/// <summary>
	/// The old level pickers share their fields' names; menuback draws its overlay after the picker.
	/// </summary>
	static void Picker (string scene, Type script) {
		GameObject picker = Make (scene);
		picker.AddComponent<AudioSource> ();
		// dynamic lets one method set these fields by name on either picker type; a type lacking
		// one of them throws a RuntimeBinderException while the scene is built.
		dynamic levels = picker.AddComponent (script);
		levels.mySkin = Skin ();
		levels.locker = Asset<Texture> ("locker");
		levels.levelback = Asset<Texture> ("levelback");
		levels.buttonclik = Asset<AudioClip> ("click");
		picker.AddComponent<menuback> ().loadinbar = Asset<Texture> ("loading bar");
	}

	static void LevelButtons (int first, Action<int> load) {
		for (int n = first; n < first + 30; n++) {
			// Copies n so each listener keeps its own number: the closures would otherwise share
			// n, which ends at first + 30, and every button would load 31 or 61.
			int level = n;
			UIButton (n.ToString (), () => load (level)).interactable = n == first;
		}
	}

	static GameObject Make (string name, GameObject parent = null, string tag = "Untagged") {
		GameObject go = new GameObject (name);
		go.tag = tag;
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static Button UIButton (string name, Action click, GameObject parent = null) {
		Button button = Make (name, parent).AddComponent<Button> ();
		// Without a click action the button has no listener, and tap invokes an empty onClick.
		if (click != null) {
			button.onClick.AddListener (click);
		}
		return button;
	}

	static void UIText (string name) {
		Make (name).AddComponent<Text> ();
	}

	static GUISkin Skin () {
		// A fresh skin on each call, with 13 custom styles named 0 to 12, so no two scripts share
		// a skin or its styles.
		return new GUISkin { name = "skin", customStyles = Enumerable.Range (0, 13).Select (i => new GUIStyle { name = i.ToString () }).ToArray () };
	}

	static T Asset<T> (string name) where T : UnityEngine.Object, new() {
		T asset = new T ();
		asset.name = name;
		AudioClip clip = asset as AudioClip;
		if (clip != null) {
			// Every clip lasts 2 seconds, which at the host's 0.02-second frame is 100 frames.
			clip.length = 2;
		}
		return asset;
	}
}
