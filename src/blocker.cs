using UnityEngine;

public class blocker : MonoBehaviour {
	public AnimationClip up;
	public AnimationClip down;
	public Transform model;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Restarts the up clip every frame, so it plays continuously.
		model.GetComponent<Animation>().Play(up.name);
	}
	
	
}
