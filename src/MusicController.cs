/*
 * Persists across scene loads, destroying itself once Start has found more than one object tagged
 * Music.
 */
using UnityEngine;

public class MusicController : MonoBehaviour {

	private GameObject[] music;

	void Start () {

		DontDestroyOnLoad (gameObject);
		music = GameObject.FindGameObjectsWithTag ("Music");
	
	}
	

	void Update () {

		if (music.Length > 1) {
		
			Destroy(gameObject);
		
		}
	}
}
