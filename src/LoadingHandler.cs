/*
 * Resets time scale, sets ADManager.showInterstitial, then loads build index 1 after one second.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour 
{

	void Start () 
    {
        Time.timeScale = 1;
        ADManager.showInterstitial = true;
        Invoke("LoadLevel", 1f);
    }

    void LoadLevel()
    {
        Application.LoadLevel(1);
    }
}
