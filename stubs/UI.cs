// Stand-in for the engine's UI module (UnityEngine.UI): buttons and texts, holding only what the game's
// scripts call. The host presses a button with onClick.Invoke, as the engine's event system would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI {

	public class Button : Behaviour {
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) {
				listeners.Add (call);
			}

			public void RemoveAllListeners () {
				listeners.Clear ();
			}

			public void Invoke () {
				foreach (Action call in listeners.ToList ()) {
					call ();
				}
			}
		}
	}

	public class Text : Behaviour {
		public string text = "";
	}
}
