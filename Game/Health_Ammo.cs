/*
 * Offers a one-time pickup: Start zeroes the Health and Ammo prefs, trigger contact enables a
 * button, and clicking it sets both prefs to 1 and hides the pickup objects.
 */
using UnityEngine;

public class Health_Ammo : MonoBehaviour {

	public Texture HitButton;
	public bool ammoHealth1 = true;
	private bool ammoHealth; 
    public GameObject health;
    public GameObject ammo;
    public GUISkin gui;
	// Use this for initialization
	private void Start () {
	    PlayerPrefs.SetInt ("Health", 0);
		PlayerPrefs.SetInt ("Ammo", 0);
	}
	
	/// <summary>
	/// Any collider counts, since there is no tag check.
	/// </summary>
	void OnTriggerStay () {
		Debug.Log ("Entering");

		ammoHealth = true;
		}
	void OnGUI ()
	{

		if (ammoHealth && ammoHealth1 && GUI.Button (new Rect (Screen.width * 0.44f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.15f), "",gui.customStyles[21])) {
			PlayerPrefs.SetInt("Health", 1);
				PlayerPrefs.SetInt("Ammo", 1);
				ammo.SetActive (false);
				health.SetActive (false);
				ammoHealth1=false;
		}
	}

}
