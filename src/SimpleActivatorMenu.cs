/*
 * Each click of the button named Cam activates only the next entry in objects, wrapping from the
 * last back to the first.
 */
using UnityEngine;
using UnityEngine.UI;
public class SimpleActivatorMenu : MonoBehaviour
{
	public GameObject[] objects;
	Button cam;
	private int currentActiveObject;

	void Start(){
		cam = GameObject.Find ("Cam").GetComponent<Button> ();
		cam.onClick.AddListener(() => {
			CameraHnadler();
		});
	}
	void OnEnable()
	{
		currentActiveObject = 0;
	}

	public void CameraHnadler()
	{
		// With three objects, index 2 wraps to 0.
		int next = currentActiveObject + 1 >= objects.Length ? 0 : currentActiveObject + 1;

		for (int i = 0; i < objects.Length; i++)
		{
			objects[i].SetActive(i == next);
		}

		currentActiveObject = next;
		
		
	}


	void Update () {
		


	}
}
