using UnityEngine;

/// <summary>
/// Copies the colour picked in truckselection onto the renderer. Red wins if several flags are set,
/// and with no flag set the material is left as it is.
/// </summary>
public class selectedtruck : MonoBehaviour {


	public Material red;
	public Material green ;
	public Material blue ;
	public Renderer rd ;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

			if (truckselection.red) {
			rd.material = red ;
	}else if(truckselection.green){

				rd.material = green ;
			}else if(truckselection.blue){
			
				rd.material = blue ;
			}
	
	}



}
