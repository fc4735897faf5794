// A plain stand-in for the Google Analytics plug-in (analytics services are not rebuilt): nothing is
// sent; LogScreen says what would be.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public static GoogleAnalyticsV3 instance;

	void Awake () {
		instance = this;
	}

	public void LogScreen (string title) {
		Debug.Log("Google Analytics stand-in: logs the screen " + title);
	}
}
