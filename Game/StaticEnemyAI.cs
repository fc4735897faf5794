using UnityEngine;

[System.Serializable]
public class StaticEnemyAI : MonoBehaviour {
	// GameController draws the blood overlay while this is set, and its DelayIt clears it.
	[System.NonSerialized]
	public static bool isDrawBloodTexture;
	public float damage = 100;
	public float attackRate = 1;
	private float untilAttack;

	// The final behavior of the enemy: while enabled it hits the player every attackRate seconds of game time.
	public virtual void Update () {
		untilAttack -= Time.deltaTime;
		if (untilAttack <= 0) {
			untilAttack = attackRate;
			GameController.playerHealth -= damage;
			Flash();
		}
	}

	protected virtual void Flash () {
		isDrawBloodTexture = true;
	}
}
