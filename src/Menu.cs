/*
 * Runs a tractor selection screen in which this object slides along x and its position picks the
 * tractor shown: 0, 25 or 50 select the first, second or third. Update turns an exact position
 * into the stats shown, and OnGUI draws the points, a purchase or play button for the current
 * position, and the arrow buttons that start MoveObject. MoveObject sets ChangeVehileDisable while
 * sliding, and OnGUI hides the arrows and stats until it clears. Points, purchase flags and the
 * chosen tractor are static, so they outlive this scene.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {
	public float MOVEMENT_TIME;
	public float MOVEMENT_DISTANCE;
	public GUISkin menu ;
	/// <summary>
	/// Field initializers read the screen size once, when the component is created, so the layout
	/// does not follow later resizes.
	/// </summary>
	float sw = Screen.width;
	float sh = Screen.height;
	bool ChangeVehileDisable;
	/// <summary>
	/// Shared wallet that purchases subtract from. Starting at 10000, buying the second tractor
	/// leaves 5000, which is below the third tractor's price.
	/// </summary>
	public static int points = 10000 ;
	public static bool tractor1 ;
	public static bool tractor2 ;
	public static bool tractor3 ;
	static bool t1purchased;
	static bool t2purchased;
	static bool t3purchased;
	bool  MainMenu;
	public static int hp;
	int acc,breake;

	// Use this for initialization
	void Start () {
		t1purchased = true ;
		// Restores time after game screens that set it to 0; MoveObject advances by
		// Time.deltaTime, so a frozen time scale would stall every slide.
		Time.timeScale = 1;
		ChangeVehileDisable = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("MainMenu");
		}
// Stats change only when x lands exactly on 0, 25 or 50; between those values they keep the
// previous tractor's figures.
if(transform.position.x ==0){
  hp =1;
  acc =30;
   breake = 25;
}
		if(transform.position.x == 25){
       hp =2;
  acc =35;
  breake = 30;
}

	if(transform.position.x == 50){
		 hp =3;
  acc =45;
  breake = 35;
}



			}

	/// <summary>
	/// Slides the object by distance over MOVEMENT_TIME seconds; vehicle switching stays blocked
	/// until the lerp factor reaches 0.98 or the time is up, and the slide ends on the target.
	/// </summary>
	IEnumerator MoveObject(float distance)
	{
		Vector3 currentPosition = transform.position;
		// The target is measured from wherever the object is when the coroutine starts.
		Vector3 targetPosition = new Vector3(transform.position.x + distance, transform.position.y, transform.position.z);
		float currentTime = 0f;

		while(currentTime <= MOVEMENT_TIME )
		{
			ChangeVehileDisable = true;
			float movementFactor = currentTime / MOVEMENT_TIME;
			if(movementFactor >= 0.98f)
			{
				movementFactor = 1f;
				ChangeVehileDisable= false;
			}
			else{
				ChangeVehileDisable = true;
				}
			transform.position = Vector3.Lerp(currentPosition, targetPosition, movementFactor);

			currentTime += Time.deltaTime;
			yield return null;
		}
		// Snaps to the exact target, which the exact comparisons in Update and the switch below
		// depend on.
		transform.position = targetPosition;
		ChangeVehileDisable = false;
	}

	void OnGUI(){

		GUI.Box(new Rect(0,0,sw,sh*0.15f),string.Empty, menu.customStyles[0]);

		GUI.Box(new Rect(0,sh*0.85f,sw,sh*0.15f),string.Empty, menu.customStyles[0]);

		if(GUI.Button(new Rect(sw*0.02f,sh*0.89f,sw*0.18f,sh*0.1f),"B a c k",menu.customStyles[1])){
			Application.LoadLevel("MainMenu");
		}
		
		GUI.Box(new Rect(sw*0.45f,sh*0.90f,sw*0.04f,sh*0.06f),string.Empty,menu.customStyles[2]);
		GUI.Box(new Rect(sw*0.50f,sh*0.90f,sw*0.04f,sh*0.06f),string.Empty + points,menu.customStyles[3]);
		
		

		
		// The cast truncates toward zero, so part way through a slide from 0 to 25, x of 24.9
		// matches no case and no play or purchase button is drawn.
		switch((int)transform.position.x){
		case 0 :
			// The first tractor needs no purchase. The three tractor flags are static, so the
			// choice made here survives the scene change.
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P l a y",menu.customStyles[1])){
			Application.LoadLevel("LevelsMenu");
			tractor2 = tractor3 = false;
			tractor1 = true;
		}
			break;
			
		case 25 :
			// Purchase flags are kept only in memory; nothing here writes them to PlayerPrefs.
			if(!t2purchased)
		{
			GUI.Box(new Rect(sw*0.8f,sh*0.60f,sw*0.18f,sh*0.25f),"5,000$", menu.customStyles[9]);
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P u r c h a s e",menu.customStyles[1])){
				// With fewer than 5000 points, the click does nothing and no points are taken.
				if(points>= 5000){
					t2purchased = true ;
					points -=5000;
				}
			}
		}
		else
			
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"Play"  ,menu.customStyles[1])){
				Application.LoadLevel("LevelsMenu"); tractor1 = tractor3 = false;
				tractor2 = true ;
				
			}
			break;
		
		case 50 :
			if(!t3purchased)
		{
			
			GUI.Box(new Rect(sw*0.8f,sh*0.60f,sw*0.18f,sh*0.25f),"10,000", menu.customStyles[9]);
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P u r c h a s e",menu.customStyles[1])){
				if(points>= 10000){
					t3purchased = true ;
					points -=10000;
				}
			}
		}
		else
			
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P l a y",menu.customStyles[1])){
				Application.LoadLevel("LevelsMenu");tractor1 = tractor2 = false;
				tractor3= true ;
				
			}
			break;
		}

		if(!ChangeVehileDisable){
			// Right arrow only below the last position. StopCoroutine with a string stops only
			// coroutines started by name, which is how both arrows start it.
			if(transform.position.x < 50 ){if(GUI.Button(new Rect(sw*0.85f,sh*0.4f,sw*0.1f,sh*0.2f),string.Empty,menu.customStyles[5])){
					StopCoroutine ("MoveObject");
					StartCoroutine("MoveObject", MOVEMENT_DISTANCE);
				}
			}
			if(transform.position.x >0 ){
				if(GUI.Button(new Rect(sw*0.05f,sh*0.4f,sw*0.1f,sh*0.2f),string.Empty,menu.customStyles[4])){
					StopCoroutine ("MoveObject");
					StartCoroutine("MoveObject", -MOVEMENT_DISTANCE);
				}
			}

			GUI.Label  ( new Rect(sw*0.1f,sh*0.17f,sw*0.05f,sh*0.02f), "H P : " ,
			            menu.customStyles[6]);

			GUI.Label  ( new Rect(sw*0.1f,sh*0.21f,sw*0.05f,sh*0.02f), "A C C : " ,
			            menu.customStyles[6]);

			GUI.Label  ( new Rect(sw*0.1f,sh*0.25f,sw*0.05f,sh*0.02f), "B R A K E : " ,
			            menu.customStyles[6]);
			
			GUI.Label  ( new Rect(sw*0.35f,sh*0.17f,sw*0.05f,sh*0.02f), "" + hp ,
			            menu.customStyles[6]);
			
			GUI.Label  ( new Rect(sw*0.35f,sh*0.21f,sw*0.05f,sh*0.02f), "" + acc ,
			            menu.customStyles[6]);
			
			GUI.Label  ( new Rect(sw*0.35f,sh*0.25f,sw*0.05f,sh*0.02f), "" + breake ,
			            menu.customStyles[6]);

			// Shows the first tractor's bars at the same length as a value of 5 would give.
			float a = transform.position.x;
			if(a == 0){ 
				a = 5;
			}
			GUI.Box(new Rect(sw*0.16f,sh*0.17f,sw*0.2f,sh*0.02f),string.Empty , menu.customStyles[7]);
			// Fill width is sw*0.19*(a+5)/55: x=25 gives 30/55 of it and x=50 gives the full
			// width. The later bars divide by 65 and 60, so at x=50 they reach 55/65 and 55/60.
			GUI.Box(new Rect(sw*0.165f,sh*0.17f,sw*0.19f * (a+5)/55,sh*0.02f),string.Empty , menu.customStyles[8]);
			
			GUI.Box(new Rect(sw*0.16f,sh*0.21f,sw*0.2f,sh*0.02f),string.Empty , menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.21f,sw*0.19f * (a+5)/65,sh*0.02f),string.Empty , menu.customStyles[8]);
			
			GUI.Box(new Rect(sw*0.16f,sh*0.25f,sw*0.2f,sh*0.02f),string.Empty , menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.25f,sw*0.19f * (a+5)/60,sh*0.02f),string.Empty , menu.customStyles[8]);
			

		}

	}
}
