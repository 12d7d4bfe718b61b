using UnityEngine;

/// <summary>
/// Colour picker for the preview truck: each button sets its own flag and clears the other two, and
/// selectedtruck puts the matching material on the truck.
/// </summary>
public class truckselection : MonoBehaviour {

	public GUISkin mySkin ;
	public static bool red ;
	public static bool green ;
	public static bool blue ;
	private float SW = Screen.width ;
	private float SH = Screen.height ;

	void OnGUI(){

		GUI.skin = mySkin ;

		if (GUI.Button (new Rect (SW * 0.6f, SH * 0.03f, SW * 0.1f, SH * 0.08f), "Red")) {
			red = true ;
			green = false ;
			blue = false ;
		}
		if (GUI.Button (new Rect (SW * 0.72f, SH * 0.03f, SW * 0.1f, SH * 0.08f), "Green")) {
			red = false ;
			green = true ;
			blue = false ;
		}
		if (GUI.Button (new Rect (SW * 0.84f, SH * 0.03f, SW * 0.1f, SH * 0.08f), "Blue")) {
			red = false ;
			green = false ;
			blue = true ;
		}
	}
}
