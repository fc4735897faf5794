using UnityEngine;

// The tower's sniper hits the player as the zombie does, with its own blood flag.
[System.Serializable]
public class SniperEnemyAI : StaticEnemyAI {
	[System.NonSerialized]
	public static bool isDrawBloodTexture1;

	protected override void Flash () {
		isDrawBloodTexture1 = true;
	}
}
