// The start: a console host that plays the game's scenes on the engine stand-in. It reads one command a
// line, steps frames, and prints what the screen shows after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Seconds of game time each Engine.Step advances; wait converts its seconds with it, so wait
	/// 1.5 gives Round (1.5 / 0.02) = 75 frames.
	/// </summary>
	const float Frame = 0.02f;
	/// <summary>
	/// How many Engine.Log lines Print has already shown, so that each Print shows only the lines
	/// written since.
	/// </summary>
	static int logShown;

	static void Main () {
		// Install must come first: Open looks the scene name up in the build settings, and loading
		// calls the builder that Install sets.
		Scenes.Install ();
		Engine.Open (Scenes.BuildSettings[0]);
		// One frame runs Start and the first OnGUI pass, so the first Print has something drawn to
		// list.
		Frames (1);
		Print ();
		string line;
		// Stops at the end of input or once a script has asked to quit.
		while (!Engine.QuitRequested && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			Console.WriteLine ("> " + line);
			// A bad number, too few words or a click number outside the listed buttons throws one
			// of the two caught exceptions and prints the usage; other exceptions are not caught
			// here.
			try {
				Run (words[0], words.Skip (1).ToArray ());
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("usage: tap NAME | click N | key escape | wait SECONDS | hit NAME TAG | move NAME X Y Z | load SCENE");
			}
			// The screen is printed after every command, even one that was refused.
			Print ();
		}
	}

	static void Run (string command, string[] args) {
		// The arguments joined back with spaces, so a name such as Walls (1) survives the split.
		string rest = string.Join (" ", args);
		switch (command) {
		case "tap":
			GameObject found = GameObject.Find (rest);
			Button button = found == null ? null : found.GetComponent<Button> ();
			if (button == null || !button.interactable) {
				Console.WriteLine ("no active, interactable button " + rest);
			} else {
				// Calls the listeners directly; nothing is drawn or clicked, so the button's place
				// on screen does not matter.
				button.onClick.Invoke ();
			}
			Frames (1);
			break;
		case "click":
			// Numbers count only the button elements of the last OnGUI pass, in draw order, as
			// PrintPass shows them: click 2 takes index 1.
			DrawnElement[] buttons = Engine.Pass.Where (e => e.kind == "button").ToArray ();
			Rect r = buttons[int.Parse (rest) - 1].rect;
			// Clicks the centre, e.g. a rect at (600, 30) sized 100 by 80 gives (650, 70).
			Engine.Click (r.x + r.width / 2, r.y + r.height / 2);
			// The click is taken in the first frame's OnGUI; the second frame lets Update see what
			// it changed.
			Frames (2);
			break;
		case "key":
			// Escape counts as down only during the next step.
			Engine.PressEscape ();
			Frames (2);
			break;
		case "wait":
			// InvariantCulture makes 1.5 parse the same in every locale.
			Frames ((int)Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) / Frame));
			break;
		case "hit":
			// The last word is the tag, the rest the name: hit truck cone sends the truck
			// OnCollisionEnter naming the first object tagged cone.
			GameObject[] tagged = GameObject.FindGameObjectsWithTag (args[args.Length - 1]);
			GameObject target = GameObject.Find (string.Join (" ", args.Take (args.Length - 1)));
			if (tagged.Length == 0 || target == null) {
				Console.WriteLine ("nothing to hit");
			} else {
				Engine.Collide (target, tagged[0]);
			}
			Frames (1);
			break;
		case "move":
			// The last three words are x, y and z, the rest the name, as in move truck 0 0 -6.
			float[] xyz = args.Skip (args.Length - 3).Select (a => float.Parse (a, CultureInfo.InvariantCulture)).ToArray ();
			GameObject moved = GameObject.Find (string.Join (" ", args.Take (args.Length - 3)));
			if (moved == null) {
				Console.WriteLine ("no active object of that name");
			} else {
				moved.transform.position = new Vector3 (xyz[0], xyz[1], xyz[2]);
			}
			Frames (1);
			break;
		case "load":
			// Open loads at once; a name outside the build settings only writes an error to the
			// log.
			Engine.Open (rest);
			Frames (1);
			break;
		default:
			Console.WriteLine ("unknown command");
			break;
		}
	}

	/// <summary>
	/// Steps the frames; where one loads a scene, prints what the old scene drew last, then gives the
	/// new scene one frame so that it has drawn too.
	/// </summary>
	static void Frames (int count) {
		for (int i = 0; i < count && !Engine.QuitRequested; i++) {
			// Step loads a requested scene at its very end, after Pass was cleared and refilled,
			// so a changed load count means Pass still holds the old scene's last drawing.
			int loads = Engine.Loads;
			Engine.Step (Frame);
			if (Engine.Loads != loads) {
				if (Engine.Pass.Count > 0) {
					Console.WriteLine ("-- drawn in the last frame before the load:");
					PrintPass ();
				}
				// This extra frame is not counted against count.
				Engine.Step (Frame);
			}
		}
	}

	static void Print () {
		Console.WriteLine ("== scene " + Application.loadedLevel + ": " + Application.loadedLevelName);
		PrintPass ();
		Console.WriteLine ("ui buttons: " + string.Join (", ", UnityEngine.Object.FindObjectsOfType<Button> ()
			.Select (b => b.name + (b.interactable ? "" : " (locked)"))));
		Console.WriteLine ("texts: " + string.Join (", ", UnityEngine.Object.FindObjectsOfType<Text> ()
			.Select (t => t.name + " \"" + t.text + "\"")));
		foreach (SimpleActivatorMenu views in UnityEngine.Object.FindObjectsOfType<SimpleActivatorMenu> ()) {
			Console.WriteLine ("views: " + string.Join (", ", views.objects.Select (v => v.name + (v.activeSelf ? " (on)" : ""))));
		}
		foreach (blocker b in UnityEngine.Object.FindObjectsOfType<blocker> ()) {
			// A blocker is reported as playing when its model's Animation last played the clip
			// named by up.
			Console.WriteLine (b.model.name + (b.model.GetComponent<Animation> ().IsPlaying (b.up.name) ? " plays " + b.up.name : " is still"));
		}
		foreach (Renderer shown in UnityEngine.Object.FindObjectsOfType<Renderer> ()) {
			// The cast truncates the yaw, so 89.9 prints as 89.
			Console.WriteLine (shown.name + ": material " + shown.material.name + ", turned " + (int)shown.transform.eulerAngles.y + " degrees");
		}
		// Only joints with a connected body are listed.
		foreach (ConfigurableJoint joint in UnityEngine.Object.FindObjectsOfType<ConfigurableJoint> ().Where (j => j.connectedBody != null)) {
			Console.WriteLine (joint.name + " is joined to " + joint.connectedBody.name);
		}
		AudioSource[] sources = UnityEngine.Object.FindObjectsOfType<AudioSource> ();
		Console.WriteLine ("time scale " + Time.timeScale + ", listener " + (AudioListener.pause ? "paused" : "on") + ", "
			+ sources.Count (s => s.mute) + " of " + sources.Length + " audio sources muted");
		// Only the log lines written since the last Print.
		foreach (string line in Engine.Log.Skip (logShown)) {
			Console.WriteLine ("log: " + line);
		}
		logShown = Engine.Log.Count;
		Console.WriteLine ();
	}

	static void PrintPass () {
		int number = 0;
		foreach (DrawnElement e in Engine.Pass) {
			// The counter runs only over buttons, so [1], [2] match the numbers that click takes.
			string shown = e.kind == "button" ? "[" + ++number + "] button" : e.kind;
			// The style is shown only when it has a name, and the colour only when its alpha is
			// above zero, so a default colour is left out.
			Console.WriteLine ("  " + shown + " \"" + e.text + "\"" + (e.style != "" ? " style " + e.style : "")
				+ (e.color.HasValue && e.color.Value.a > 0 ? " " + e.color : ""));
		}
	}
}
