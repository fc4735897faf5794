using UnityEngine;
 
[System.Serializable]
public class CodeActivation : MonoBehaviour
{  
  public PatrolBehavior patrolScript;
  public StaticEnemyAI  AIscript;
	public Transform enemy;
  public Transform player;
	public float ZombiActivation = 10;
  public AudioClip music;
  public int counter;
  
  public  void  Start ()
  {
   counter = 0;
   PlayerPrefs.SetInt("Music",0);
   PlayerPrefs.SetInt("Activated",0);
 	}
	
	public  void  Update (){
		
    if (Vector3.Distance(player.position, enemy.position) <= ZombiActivation){ //Activate the final behavior of the zombie when the player is close enough;
    // The switch is one-way in this class: once the player comes within range, nothing here turns
    // patrolling back on.
    patrolScript.enabled = false;
    AIscript.enabled = true;
 } 
} 
 }
