// Stand-in for the engine (UnityEngine): audio, physics, rendering and animation components, holding only
// what the game's scripts call. Nothing is simulated or rendered; sounds played are written to the log.

namespace UnityEngine {

	public class AudioClip : Object {
		public float length;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public AudioClip clip;
		public float volume = 1, minDistance = 1;

		public void Play () {
			Engine.Write ("audio: play " + Describe (clip));
		}

		/// <summary>
		/// Nothing is heard, so there is nothing to stop.
		/// </summary>
		public void Stop () {
		}

		public void PlayOneShot (AudioClip clip) {
			PlayOneShot (clip, 1);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Engine.Write ("audio: one shot " + Describe (clip));
		}

		string Describe (AudioClip played) {
			return (played == null ? "nothing" : played.name) + " on " + name + (mute || AudioListener.pause ? " (muted)" : "");
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public bool isKinematic;
	}

	public class ConfigurableJoint : Component {
		public Rigidbody connectedBody;
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 connectedAnchor;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center, size;
	}

	/// <summary>
	/// What a behaviour's OnCollisionEnter is told of the other object.
	/// </summary>
	public class Collision {
		public Collision (GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Material : Object {
	}

	public class Renderer : Component {
		public Material material;
	}

	public class AnimationClip : Object {
	}

	public class Animation : Behaviour {
		string playing;

		public bool Play (string animation) {
			playing = animation;
			return true;
		}

		public bool IsPlaying (string animation) {
			return playing == animation;
		}
	}
}
