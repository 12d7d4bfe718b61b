using UnityEngine;

/// <summary>
/// Spins the preview truck about Y at 20 degrees per second, a full turn every 18 seconds whatever
/// the frame rate.
/// </summary>
public class rotatetruck : MonoBehaviour {


	 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate (0, 20 * Time.deltaTime, 0);
	
	}



}
