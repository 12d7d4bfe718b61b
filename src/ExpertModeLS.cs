/*
 * Runs the expert level-select screen for levels 31 to 60. Start caches one Button per level by
 * finding scene objects named "31" to "60". Update then checks saved progress every frame and
 * enables the button for level N+1 once the PlayerPrefs key "level N" holds 1. LoadLevel takes a
 * level number and starts the Load coroutine, which shows a spinner and then switches scenes.
 * Escape loads build index 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ExpertModeLS : MonoBehaviour {

    /// <summary>
    /// Filled in Start and read by Update each frame; Level31 is cached but never changed here, so
    /// its state comes from the scene setup.
    /// </summary>
    Button Level31;
    Button Level32;
    Button Level33;
    Button Level34;
    Button Level35;
    Button Level36;
    Button Level37;
    Button Level38;
    Button Level39;
    Button Level40;
    Button Level41;
    Button Level42;
    Button Level43;
    Button Level44;
    Button Level45;
    Button Level46;
    Button Level47;
    Button Level48;
    Button Level49;
    Button Level50;
    Button Level51;
    Button Level52;
    Button Level53;
    Button Level54;
    Button Level55;
    Button Level56;
    Button Level57;
    Button Level58;
    Button Level59;
    Button Level60;

    /// <summary>
    /// Sets ADManager.showInterstitial before the scene change and hands off to a coroutine,
    /// because the wait in Load cannot run in a plain method.
    /// </summary>
    public void LoadLevel(int level)
    {
        ADManager.showInterstitial = true;
        StartCoroutine(Load(level));
    }

    /// <summary>
    /// Builds the scene name from the number, so 45 loads the scene named "level 45", which must be
    /// in the build settings under exactly that name.
    /// </summary>
    IEnumerator Load(int level)
    {
        // The style is set first because StartActivityIndicator uses the style in effect when it
        // is called.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        // WaitForSeconds counts scaled time, and with Time.timeScale at 0 this wait would never
        // end.
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("level " + level);
    }

	void Start () 
    {
        ADManager.HideBanner();
        // Time.timeScale is global and carries over between scenes, so it is reset here for the
        // wait in Load to elapse.
        Time.timeScale = 1;

        // GameObject.Find matches only active objects by exact name; if any of these is missing or
        // inactive, GetComponent on null throws and ends Start early.
        Level31 = GameObject.Find("31").GetComponent<Button>();
        Level32 = GameObject.Find("32").GetComponent<Button>();
        Level33 = GameObject.Find("33").GetComponent<Button>();
        Level34 = GameObject.Find("34").GetComponent<Button>();
        Level35 = GameObject.Find("35").GetComponent<Button>();
        Level36 = GameObject.Find("36").GetComponent<Button>();
        Level37 = GameObject.Find("37").GetComponent<Button>();
        Level38 = GameObject.Find("38").GetComponent<Button>();
        Level39 = GameObject.Find("39").GetComponent<Button>();
        Level40 = GameObject.Find("40").GetComponent<Button>();
        Level41 = GameObject.Find("41").GetComponent<Button>();
        Level42 = GameObject.Find("42").GetComponent<Button>();
        Level43 = GameObject.Find("43").GetComponent<Button>();
        Level44 = GameObject.Find("44").GetComponent<Button>();
        Level45 = GameObject.Find("45").GetComponent<Button>();
        Level46 = GameObject.Find("46").GetComponent<Button>();
        Level47 = GameObject.Find("47").GetComponent<Button>();
        Level48 = GameObject.Find("48").GetComponent<Button>();
        Level49 = GameObject.Find("49").GetComponent<Button>();
        Level50 = GameObject.Find("50").GetComponent<Button>();
        Level51 = GameObject.Find("51").GetComponent<Button>();
        Level52 = GameObject.Find("52").GetComponent<Button>();
        Level53 = GameObject.Find("53").GetComponent<Button>();
        Level54 = GameObject.Find("54").GetComponent<Button>();
        Level55 = GameObject.Find("55").GetComponent<Button>();
        Level56 = GameObject.Find("56").GetComponent<Button>();
        Level57 = GameObject.Find("57").GetComponent<Button>();
        Level58 = GameObject.Find("58").GetComponent<Button>();
        Level59 = GameObject.Find("59").GetComponent<Button>();
        Level60 = GameObject.Find("60").GetComponent<Button>();
	}
	
	void Update ()
    {
        // Escape is also the Android back key; it calls ADManager.BackPress and loads build index
        // 2.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ADManager.BackPress();
            Application.LoadLevel(2);
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unplayed level leaves the next
        // button as it was. These checks only ever set interactable to true and never lock a
        // button. Example: once "level 44" is saved as 1, Level45 becomes clickable on the next
        // frame.
        if ((PlayerPrefs.GetInt("level 31")) == 1)
        {
            Level32.interactable = true;
        }
        if((PlayerPrefs.GetInt("level 32")) == 1)
        {
            Level33.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 33")) == 1)
        {
            Level34.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 34")) == 1)
        {
            Level35.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 35")) == 1)
        {
            Level36.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 36")) == 1)
        {
            Level37.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 37")) == 1)
        {
            Level38.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 38")) == 1)
        {
            Level39.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 39")) == 1)
        {
            Level40.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 40")) == 1)
        {
            Level41.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 41")) == 1)
        {
            Level42.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 42")) == 1)
        {
            Level43.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 43")) == 1)
        {
            Level44.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 44")) == 1)
        {
            Level45.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 45")) == 1)
        {
            Level46.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 46")) == 1)
        {
            Level47.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 47")) == 1)
        {
            Level48.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 48")) == 1)
        {
            Level49.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 49")) == 1)
        {
            Level50.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 50")) == 1)
        {
            Level51.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 51")) == 1)
        {
            Level52.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 52")) == 1)
        {
            Level53.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 53")) == 1)
        {
            Level54.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 54")) == 1)
        {
            Level55.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 55")) == 1)
        {
            Level56.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 56")) == 1)
        {
            Level57.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 57")) == 1)
        {
            Level58.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 58")) == 1)
        {
            Level59.interactable = true;
        }
        if ((PlayerPrefs.GetInt("level 59")) == 1)
        {
            Level60.interactable = true;
        }
	}
}
