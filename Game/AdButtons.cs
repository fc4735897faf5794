/*
 * Opens Heyzap's mediation test suite at start, then draws a grid of buttons; five of them only
 * set a PlayerPrefs flag of the same name to 1, which nothing here clears, while Destroy Banner
 * calls the scene's AdCallerScript directly.
 */
using UnityEngine;

public class AdButtons : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		HeyzapAds.showMediationTestSuite ();

	}
	
	// Update is called once per frame
	void Update() {

	}

    void OnGUI() {
        // Buttons are fixed 500x100 pixel rectangles, so the right column starts at x=500 and
        // needs a screen at least 1000 pixels wide.
        if (GUI.Button(new Rect(0, 0, 500, 100), "Load"))
        {
            PlayerPrefs.SetInt("Load", 1);
        }
        if (GUI.Button(new Rect(500, 0, 500, 100), "Pause"))
        {
            PlayerPrefs.SetInt("Pause", 1);
        }
        if (GUI.Button(new Rect(0, 500, 500, 100), "GameOver"))
        {
            PlayerPrefs.SetInt("GameOver", 1);
        }
        if (GUI.Button(new Rect(500, 500, 500, 100), "LevelClear"))
        {
            PlayerPrefs.SetInt("LevelClear", 1);
        }
        if (GUI.Button(new Rect(0, 250, 500, 100), "RewardVideo"))
        {
            PlayerPrefs.SetInt("RewardVideo", 1);
        }
        if (GUI.Button(new Rect(500, 250, 500, 100), "Destroy Banner"))
        {
			// The lookup runs on every click and fails with a null reference if the object or
			// component is absent.
			GameObject.Find("AdCallerObject").GetComponent<AdCallerScript>().destroyBanner();
		}
    }
}
