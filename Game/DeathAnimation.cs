using System.Collections;					//Tells the computer what is being used in this script
using System.Collections.Generic;			//Tells the computer what is being used in this script
using UnityEngine;							//Tells the computer what is being used in this script

public class DeathAnimation : MonoBehaviour 	//This is a script. Anything inside of these brackets is apart of this script							
{
	public AnimationClip runForward;		//This tells the computer that there is a AnimationClip named runForward and we can see it on the Inspector
	public Camera playerCamera;				//This tells the computer that there is a Camera named playerCamera and we can see it on the Inspector
	public Camera mainCamera;				//This tells the computer that there is a Camera named mainCamera and we can see it on the Inspector
	public GameObject soldier;				//This tells the computer that there is a GameObject named soldier and we can see it on the Inspector
	public GameObject player;				//This tells the computer that there is a GameObject named player and we can see it on the Inspector
	public AudioSource music;				//This tells the computer that there is a AudioSource named music and we can see it on the Inspector
	public AudioClip musicplay;				//This tells the computer that there is a AudioClip named musicplay and we can see it on the Inspector
	public float playerPositon;				//This tells the computer that there is a float named playerPositon and we can see it on the Inspector

	public ColliderClimb script;			//This tells the computer that there is a ColliderClimb named script and we can see it on the Inspector
	public GameObject jump;					//This tells the computer that there is a GameObject named jump and we can see it on the Inspector

	public bool torreto1 = true;				//This tells the computer there is a bool named torreto1 and we can see it on the Inspector and give it a value of true
	public float timing = 6f; 				//This tells the computer there is a float named timing, and we can see it on the Inspector and give it a value of 6

	public GameObject bomb;					//This tells the computer that there is a GameObject named bomb and we can see it on the Inspector
	public GameObject bomb2;				//This tells the computer that there is a GameObject named bomb2 and we can see it on the Inspector
	public GameObject tank1;				//This tells the computer that there is a GameObject named tank1 and we can see it on the Inspector
	public int count;						//This tells the computer that there is a int named count and we can see it on the Inspector
	public Transform death;					//This tells the computer that there is a Transform named death and we can see it on the Inspector
	public AudioClip deathSound;			//This tells the computer that there is a AudioClip named deathSound and we can see it on the Inspector
	private bool torreto = true;				//This tells the computer that there is a private bool named torreto and give it a value of true

	// Use this for initialization			
	void Start () 							//This tells the computer if we load the game for the first time it loads the scripts we give it
	{
		
	}
	
	// Update is called once per frame
	void Update ()                       	//This is called by the computer once every frame while the script is active
	{
        // The soldier follows the death point on every frame, even when the death value is not 1,
        // so moving the death point in the scene also moves the soldier.
        soldier.transform.position = death.transform.position; //This moves the soldier to the position of the death point
        soldier.transform.rotation = death.transform.rotation; //This turns the soldier to the rotation of the death point


        // PlayerPrefs.GetInt returns 0 for a missing key, so nothing below runs until another
        // script saves death as 1.
        if (PlayerPrefs.GetInt("death") == 1) //This checks if the saved death value is 1
		{
			// Timing starts at 6 by default. At 60 frames per second each frame takes away about
			// 0.0167, so the branch below runs for about 6 seconds.
			timing -= Time.deltaTime;        //if the death value is 1 it will decrease the timing float by the time of the last frame

            // Once timing drops to 0 or below, nothing here turns the player or the main camera
            // back on, so they stay as they were last set.
            if (timing > 0) //This tells the computer that these events only happen while the timing is above 0
            {
                player.SetActive(false);                    //This make the player visible or not visible
				soldier.SetActive (true); 					//This make the soldier visible or not visible
                this.mainCamera.enabled = false;            //This turns off the mainCamera
                // Torreto starts as true and is set to false in the same frame, so the animation
                // and sound start only on the first frame of the countdown. Without it, Play would
                // restart the clip and PlayOneShot would add another sound every frame.
                if(torreto)//if this happens then 
                {
                   // This object needs an Animation with a clip named exactly Daying_on_back and
                   // an AudioSource. A speed of 0.5 makes a 2 second clip last 4 seconds.
                   animation["Daying_on_back"].speed = 0.5f;       //This plays the animation at half its speed
                    transform.animation.Play("Daying_on_back"); //this Lets the player play an animation for said timing
                    audio.PlayOneShot(deathSound);				//The players sound will give an indication on whats happening in the game
               }
                torreto1 = false;  				//this just sets the bool to the false
                torreto = false;   				//this just sets the bool to the false
            }
				
			Invoke("Maincamera", 3.0f); //This tells the computer that it needs to call Maincamera after 3.0 seconds

		}

		

	}

	void Maincamera()           //This tells the computer that once the Invoke goes off it needs to have something to call
	{
            Debug.Log("main Camera"); // here we print out a line to the console
            
            }

		
	}
