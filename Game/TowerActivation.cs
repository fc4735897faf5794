/*
 * On every frame, looks up the object tagged "Player" and, once it is within ZombiActivation units
 * of the enemy, disables patrolling and enables the sniper AI.
 */
using UnityEngine;

[System.Serializable]
public class TowerActivation : MonoBehaviour {
	public PatrolBehavior patrolScript;
  	public SniperEnemyAI AIscript;
	public Transform enemy; 
 	public Transform player; 
 	public float ZombiActivation = 10; 
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		
		
		// FindWithTag runs on every frame, and the method returns early until a player exists.
		GameObject found = GameObject.FindWithTag("Player");
		if (found == null)
			return;
		player =found.transform;
		
		// The check is inclusive and nothing switches the scripts back, so activation is
		// permanent.
		if (Vector3.Distance (player.position, enemy.position) <= ZombiActivation) {
			
			patrolScript.enabled = false;    
        	AIscript.enabled = true;
		}
		    
	}
}
