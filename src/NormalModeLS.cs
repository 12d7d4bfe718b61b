/*
 * Level-select screen logic. Start hides the ad banner, sets the time scale to 1 and looks up the
 * buttons for levels 2 to 30 by object name. After that, Update runs every frame: it handles the
 * Escape key and enables button N+1 whenever PlayerPrefs holds 1 under "level N". A level button
 * calls LoadLevel, which hides the banner, sets the interstitial flag and starts the Load
 * coroutine. Load shows a spinner, waits half a second and then opens the scene for that level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NormalModeLS: MonoBehaviour 
{
	
	/// <summary>
	/// Holds the buttons for levels 2 to 30. Start fills them in and Update only ever sets their
	/// interactable flag to true. No field exists for level 1, so its button is never changed here.
	/// </summary>
	Button Level2;
	Button Level3;
	Button Level4;
	Button Level5;
	Button Level6;
	Button Level7;
	Button Level8;
	Button Level9;
	Button Level10;
	Button Level11;
	Button Level12;
	Button Level13;
	Button Level14;
	Button Level15;
	Button Level16;
	Button Level17;
	Button Level18;
	Button Level19;
	Button Level20;
	Button Level21;
	Button Level22;
	Button Level23;
	Button Level24;
	Button Level25;
	Button Level26;
	Button Level27;
	Button Level28;
	Button Level29;
	Button Level30;
	
	/// <summary>
	/// Takes the level number from the button. For example, 7 makes Load open the scene named
	/// "level 7".
	/// </summary>
	public void LoadLevel(int level)
	{

		ADManager.HideBanner();
		ADManager.showInterstitial = true;

        StartCoroutine(Load(level));
	}

    /// <summary>
    /// The scene name is built as "level " plus the number. The half-second WaitForSeconds counts
    /// scaled time, so it depends on the time scale that Start sets.
    /// </summary>
    IEnumerator Load(int level)
    {

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("level " + level);
    }



	
	void Start()
	{

		ADManager.HideBanner();
		// WaitForSeconds in Load counts scaled time. If the time scale carried over as 0 from an
		// earlier scene, the wait would never end and the level would not load.
		Time.timeScale = 1f;
		
		// GameObject.Find matches only active objects, by exact name. If no active object has that
		// name it returns null, and GetComponent then throws a NullReferenceException.
		Level2 = GameObject.Find("2").GetComponent<Button>();
		Level3 = GameObject.Find("3").GetComponent<Button>();
		Level4 = GameObject.Find("4").GetComponent<Button>();
		Level5 = GameObject.Find("5").GetComponent<Button>();
		Level6 = GameObject.Find("6").GetComponent<Button>();
		Level7 = GameObject.Find("7").GetComponent<Button>();
		Level8 = GameObject.Find("8").GetComponent<Button>();
		Level9 = GameObject.Find("9").GetComponent<Button>();
		Level10 = GameObject.Find("10").GetComponent<Button>();
		Level11 = GameObject.Find("11").GetComponent<Button>();
		Level12 = GameObject.Find("12").GetComponent<Button>();
		Level13 = GameObject.Find("13").GetComponent<Button>();
		Level14 = GameObject.Find("14").GetComponent<Button>();
		Level15 = GameObject.Find("15").GetComponent<Button>();
		Level16 = GameObject.Find("16").GetComponent<Button>();
		Level17 = GameObject.Find("17").GetComponent<Button>();
		Level18 = GameObject.Find("18").GetComponent<Button>();
		Level19 = GameObject.Find("19").GetComponent<Button>();
		Level20 = GameObject.Find("20").GetComponent<Button>();
		Level21 = GameObject.Find("21").GetComponent<Button>();
		Level22 = GameObject.Find("22").GetComponent<Button>();
		Level23 = GameObject.Find("23").GetComponent<Button>();
		Level24 = GameObject.Find("24").GetComponent<Button>();
		Level25 = GameObject.Find("25").GetComponent<Button>();
		Level26 = GameObject.Find("26").GetComponent<Button>();
		Level27 = GameObject.Find("27").GetComponent<Button>();
		Level28 = GameObject.Find("28").GetComponent<Button>();
		Level29 = GameObject.Find("29").GetComponent<Button>();
		Level30 = GameObject.Find("30").GetComponent<Button>();
		
	}
	void Update()
	{

		// On Android the Back button reports as Escape. It returns to the scene at build index 2.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			ADManager.BackPress();
			Application.LoadLevel (2);
		}
		
		// GetInt returns 0 when the key is missing, so the buttons stay as the scene set them
		// until the previous level is stored as 1. For example, "level 4" = 1 enables Level5. This
		// code never sets interactable back to false.
		if(PlayerPrefs.GetInt("level 1") == 1)
		{	
			
			Level2.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 2") == 1)
		{
			
			Level3.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 3") == 1)
		{
			
			Level4.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 4") == 1)
		{
			
			Level5.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 5") == 1)
		{
			
			Level6.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 6") == 1)
		{
			
			Level7.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 7") == 1)
		{
			
			Level8.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 8") == 1)
		{
			
			Level9.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 9") == 1)
		{
			
			Level10.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 10") == 1)
		{
			
			Level11.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 11") == 1)
		{
			
			Level12.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 12") == 1)
		{
			
			Level13.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 13") == 1)
		{
			
			Level14.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 14") == 1)
		{
			
			Level15.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 15") == 1)
		{
			
			Level16.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 16") == 1)
		{
			
			Level17.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 17") == 1)
		{
			
			Level18.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 18") == 1)
		{
			
			Level19.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 19") == 1)
		{
			
			Level20.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 20") == 1)
		{
			
			Level21.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 21") == 1)
		{
			
			Level22.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 22") == 1)
		{
			
			Level23.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 23") == 1)
		{
			
			Level24.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 24") == 1)
		{
			
			Level25.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 25") == 1)
		{
			
			Level26.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 26") == 1)
		{
			
			Level27.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 27") == 1)
		{
			
			Level28.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 28") == 1)
		{
			
			Level29.interactable = true;
			
		}
		if(PlayerPrefs.GetInt("level 29") == 1)
		{
			
			// "level 29" is the last key read here. No button exists for a level after 30, so
			// "level 30" has no effect on this screen.
			Level30.interactable = true;
			
		}
		
	}
	
	
}
