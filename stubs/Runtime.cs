// Stand-in for the engine (UnityEngine): time, input, screen, application, saved prefs, the device and
// resources, holding only what the game's scripts call. Calls that would reach the device are written to
// the engine's log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum KeyCode { Escape = 27 }

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Time {
		/// <summary>
		/// The frame's step times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>
	/// Escape is down for the one frame after the host presses it.
	/// </summary>
	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return key == KeyCode.Escape && Engine.escapeDown;
		}

		public static bool GetKeyDown (string name) {
			return name == "escape" && Engine.escapeDown;
		}
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.BuildSettings[Engine.loadedLevel]; } }

		/// <summary>
		/// The load takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.RequestLoad (index);
		}

		public static void LoadLevel (string name) {
			Engine.RequestLoad (Array.IndexOf (Engine.BuildSettings, name));
		}

		public static void Quit () {
			Engine.Write ("application: quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL (string url) {
			Engine.Write ("open url: " + url);
		}
	}

	/// <summary>
	/// Kept in memory for the run; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle indicator;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			indicator = style;
		}

		public static void StartActivityIndicator () {
			Engine.Write ("handheld: activity indicator (" + indicator + ") started");
		}

		public static void Vibrate () {
			Engine.Write ("handheld: vibrate");
		}
	}

	/// <summary>
	/// Loads the project's files in Resources/ beside the build: a .prefab gives an empty GameObject of
	/// that name outside the scene, a .mat a Material; null where there is no file.
	/// </summary>
	public static class Resources {
		public static Object Load (string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (File.Exists (file + ".prefab")) {
				return new GameObject (path, false);
			}
			if (File.Exists (file + ".mat")) {
				return new Material { name = path };
			}
			return null;
		}
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
