using UnityEngine;

/// <summary>
/// Full-screen loading overlay, switched on by the static loadbar flag, plus an Escape shortcut
/// that loads scene index 1.
/// </summary>
public class menuback : MonoBehaviour {


	private float sw = Screen.width ;
	private float sh = Screen.height ;
	/// <summary>
	/// The flag is static so that other scripts, such as the level picker, can raise it without
	/// holding a reference to this object.
	/// </summary>
	public static bool loadbar ;
	public Texture loadinbar ;
	 

	// Use this for initialization
	void Start () {
	// The flag is cleared on every scene start, because a static value carries over from the scene
	// that set it.
	loadbar = false;
	}
	
	// Update is called once per frame
	void Update () {

		
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
		
			Application.LoadLevel(1);
		
		}
		




		}

	
	void OnGUI(){

		if (loadbar) {
						GUI.DrawTexture (new Rect (0, 0, sw, sh), loadinbar);

				}
		}
}
