using UnityEngine;

[System.Serializable]
public class GunJS : MonoBehaviour {
	// GameController's HUD shows these as "Ammo count/capacity".
	[System.NonSerialized]
	public static int bulletCount;
	[System.NonSerialized]
	public static int bulletCapacity = 30;

	public virtual void Start () {
		bulletCount = bulletCapacity;
	}

	public virtual void Update () {
		// The Health_Ammo pickup saves Ammo as 1, and the magazine is kept full while it stays 1.
		if (PlayerPrefs.GetInt("Ammo") == 1)
			bulletCount = bulletCapacity;
		if (Input.GetButtonDown("Fire1") && bulletCount > 0)
			bulletCount--;
	}
}
