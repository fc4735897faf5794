/*
 * Switches an enemy from patrolling to attacking while a collider tagged "Player1" stays inside
 * this object's trigger, swapping which of two scripts is enabled.
 */
using UnityEngine;

[System.Serializable]
public class StartAttack : MonoBehaviour {
	public PatrolBehavior patrolScript;
 	public StaticEnemyAI AIscript;
	
	public virtual void Start () {
		
		
	}
	
  	public virtual void OnTriggerStay(Collider other)
    {
         if (other.transform.tag=="Player1")
		{
			patrolScript.enabled = false;    
        	AIscript.enabled = true;
			Debug.Log("Entering Collider"); 	
		}
    }
}
