/*
 * Clears MissionCompleted1 at Start and sets it to 1 while a Player1-tagged collider stays inside
 * the trigger.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("MissionCompleted1", 0);
	}
	
	void OnTriggerStay (Collider other) {
		if (other.transform.tag == "Player1") {
			PlayerPrefs.SetInt("MissionCompleted1", 1);
		}
	}
}
