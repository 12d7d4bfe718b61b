/*
 * Runs the mode-select screen: Start enables the Expert button only when the PlayerPrefs key
 * "level 25" is 1. Normal and Expert load the named level-select scenes, and Escape loads the
 * previous build index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GamePlayModeSelection : MonoBehaviour
{
    Button myExpertSeries;

    void Start()
    {
        ADManager.HideBanner();
        myExpertSeries = GameObject.Find("Expert").GetComponent<Button>();
        // A missing key reads as 0, which leaves the button as the scene set it.
        if(PlayerPrefs.GetInt("level 25") == 1)
        {
            myExpertSeries.interactable = true;
        }
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            ADManager.BackPress();
            Application.LoadLevel(Application.loadedLevel-1);
        }
    }

    public void Normal()        //Onclick event for Normal mode Button
    {     
        Application.LoadLevel("LevelSelection_Normal");
    }

    public void Expert()        //Onclick event for Expert mode Button
    {
        Application.LoadLevel("LevelSelection_Expert");
    }
}
