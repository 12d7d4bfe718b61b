using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is global, as the engine's own is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes as the start builds them, from a fresh scene and empty PlayerPrefs for each test.
/// </summary>
public abstract class Play {
	const float Frame = 0.02f;

	protected Play () {
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		Scenes.Install ();
	}

	protected static void Open (string scene) {
		Engine.Open (scene);
		Engine.Step (Frame);
	}

	protected static void Wait (float seconds) {
		for (int i = 0; i < Math.Round (seconds / Frame); i++) {
			Engine.Step (Frame);
		}
	}

	protected static void Tap (string name) {
		GameObject.Find (name).GetComponent<Button> ().onClick.Invoke ();
		Engine.Step (Frame);
	}

	/// <summary>
	/// Clicks the GUI button of the last pass with that text, and that skin style where one is given.
	/// </summary>
	protected static void Click (string text, int style = -1) {
		Rect r = Engine.Pass.First (e => e.kind == "button" && e.text == text && (style < 0 || e.style == style.ToString ())).rect;
		Engine.Click (r.x + r.width / 2, r.y + r.height / 2);
		Engine.Step (Frame);
	}

	protected static void Escape () {
		Engine.PressEscape ();
		Engine.Step (Frame);
	}

	protected static void Hit (string name, string tag) {
		Engine.Collide (GameObject.Find (name), GameObject.FindGameObjectsWithTag (tag)[0]);
		Engine.Step (Frame);
	}

	protected static int Drawn (string kind, string text) {
		return Engine.Pass.Count (e => e.kind == kind && e.text == text);
	}

	protected static bool Interactable (string button) {
		return GameObject.Find (button).GetComponent<Button> ().interactable;
	}
}
