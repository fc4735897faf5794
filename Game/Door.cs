using System.Collections;					//Tells the computer what is being used in this script
using System.Collections.Generic;			//Tells the computer what is being used in this script
using UnityEngine;							//Tells the computer what is being used in this script

public class Door : MonoBehaviour	//This is a script. Anything inside of these brackets is apart of this script	
{
	public AnimationClip runForward;		//This tells the computer that there is a AnimationClip named runForward and we can see it on the Inspector
	public Camera playerCamera;				//This tells the computer that there is a Camera named playerCamera and we can see it on the Inspector
	public Camera mainCamera;				//This tells the computer that there is a Camera named mainCamera and we can see it on the Inspector
	public GameObject soldier;				//This tells the computer that there is a GameObject named soldier and we can see it on the Inspector
	public GameObject player;				//This tells the computer that there is a GameObject named player and we can see it on the Inspector
	public AudioSource music;				//This tells the computer that there is a AudioSource named music and we can see it on the Inspector
	public AudioClip musicplay;				//This tells the computer that there is a AudioClip named musicplay and we can see it on the Inspector
	public float playerPositon;				//This tells the computer that there is a float named playerPositon and we can see it on the Inspector
	public GameObject door;					//This tells the computer that there is a GameObject named door and we can see it on the Inspector
	public GameObject collider;				//This tells the computer that there is a GameObject named collider and we can see it on the Inspector
	public GameObject door2;				//This tells the computer that there is a GameObject named door2 and we can see it on the Inspector
	public GameObject screen;				//This tells the computer that there is a GameObject named screen and we can see it on the Inspector
	public GameObject keyboard;				//This tells the computer that there is a GameObject named keyboard and we can see it on the Inspector
	public GameObject brokenScreen;			//This tells the computer that there is a GameObject named brokenScreen and we can see it on the Inspector
	public GameObject brokenBoard;			//This tells the computer that there is a GameObject named brokenBoard and we can see it on the Inspector

	

	private bool torreto = true;				//This tells the computer that there is a private bool named torreto and give it a value of true
	public bool door1 = true;				//This tells the computer there is a bool named door1 and we can see it on the Inspector and give it a value of true

	/// <summary>
	/// With 1 second here, the kick part lasts about 1 second of frames. After that comes a window
	/// of 2 more seconds in which Maincamera2 is scheduled.
	/// </summary>
	public float timing = 1f;               //This tells the computer that there is a float named timing and we can see ig on the Inspector and give it a value of 1

	// Use this for initialization
	void Start () //This tells the computer if we load the game for the first time it loads the scripts we give it
	{
		// The broken props and the open door are hidden at the start, so only the whole screen,
		// the keyboard and the closed door show until the kick swaps them.
		brokenBoard.SetActive(false);             //This means that the computer is setting the active state of brokenBoard to false.
		brokenScreen.SetActive(false);            //This means that the computer is setting the active state of brokenScreen to false.
        door2.SetActive(false);                   //This means that the computer is setting the active state of door2 to false.
    }
	
	// Update is called once per frame
	void Update ()             //This is called by the computer once every frame while the script is active
	{   
        // GetInt gives 0 for a missing key, so the scene does nothing until Open is saved as 1.
        // This block then runs again on every frame while Open stays 1.
        if(PlayerPrefs.GetInt("Open") == 1)                //checks if the saved Open value is 1
        {
            // Activated is set back to 0 on every frame while Open is 1.
            PlayerPrefs.SetInt("Activated", 0);    //This means that the computer is setting Intager of Activated to 0.

            // The player and the soldier are put at the same point, so the soldier stands where
            // the player was. If you change one position, change the other as well.
            player.transform.position = new Vector3(272.3457f, 0.6163292f, 311.5468f);     //This means that player will be moved or teleported to those coordinates  
            player.SetActive(false);                                                       //This means that the computer is setting the active state of player to false.
            soldier.SetActive(true);                                                       //This means that the computer is setting the active state of soldier to true.
            soldier.transform.position = new Vector3(272.3457f, 0.6163292f, 311.5468f);    //This means that soldier will be moved or teleported to those coordinates 

            timing -= Time.deltaTime;              //This takes the time of the last frame away from the timing

        // These states are set again on every frame while timing is above 0, so another script
        // turning them back during the kick is undone on the next frame.
        if (timing > 0)                                    //checks if the timing is still above 0
            {
                player.SetActive(false);                                     //This means that the computer is setting the active state of player to false.
                this.mainCamera.enabled = false;                             //This tells the computer that we can't use the main camera
                this.playerCamera.enabled = true;                            //This tells the computer that we can use the playerCamera camera
                screen.SetActive(false);                                     //This means that the computer is setting the active state of screen to false.
                keyboard.SetActive(false);                                   //This means that the computer is setting the active state of keyboard to false.
                brokenBoard.SetActive(true);                                 //This means that the computer is setting the active state of brokeBoard to true.
                brokenScreen.SetActive(true);                                //This means that the computer is setting the active state of brokenScreen to true.
            // Torreto is only set to false right after Play, so Butt_kick starts once and is not
            // restarted on every frame.
            if (torreto)                                //checks if the bool is true so the animation only starts once
            {
                // The clip name must match a clip in the Animation on this same object.
                transform.animation.Play("Butt_kick");                          //This lets the computer know that we have to play a certin animation --> (in this case transform(soldier).animation.Play("Butt_kick")) plays the Butt_kick animation
                torreto = false;                                                  //This sets the bool to false
            }
                Invoke("UpThePlayer", 2.0f);                                    //This tells the computer that it needs to call UpThePlayer after 2.0 seconds
             }
            
            // A timing of exactly 0 matches neither branch. Every frame inside this 2 second
            // window schedules another Maincamera2 call 0.5 seconds later, so Maincamera2 runs
            // many times. Each run sets the same states.
            if (timing < 0 && timing > -2)            //checks if timing is less than 0 and more than -2
            {
            Invoke("Maincamera2", 0.5f);             //This tells the computer that once the timing is done it needs to call Maincamera2 after 0.5 seconds
            }  
            else if (timing <= -2)                   //checks if the 2 second window is over
            PlayerPrefs.SetInt("Open", 0);           //This sets Open back to 0 so the kick ends and the last Maincamera2 calls bring the player back
        }
    }

    void UpThePlayer()             //This tells the computer that once the Invoke goes off it needs to have something to call and since its done with the code after the timing is done we have no code for the UpThePlayer
    {

    }
	/// <summary>
	/// This puts everything back after the kick. The cameras are switched and the soldier is hidden
	/// in the same call that turns the player back on, so the view and the model change in one
	/// frame.
	/// </summary>
	void Maincamera2()                  // THis is the Invoke function that will call after a certain amount of time has passed     
		{   
        door.SetActive(false);                                              //This means that the computer is setting the active state of door to false.
        door2.SetActive(true);                                              //This means that the computer is setting the active state of door2 to true.
        collider.SetActive(false);                                          //This means that the computer is setting the active state of collider to false.
        // The door is moved after it is set inactive, so the new position only shows if the door
        // is turned on again.
        door.transform.position = new Vector3(276.3906f, 0f, 33.8816f);     //This means that door will be moved or teleported to those coordinates
        playerCamera.enabled = false;                                       //This tells the computer that we can't use the playerCamera
        mainCamera.enabled = true;                                          //This tells the computer that we can use the main camera
        soldier.SetActive(false);                                           //This means that the computer is setting the active state of soldier to false.
        player.SetActive(true);                                             //This means that the computer is setting the active state of player to true.
        }

 
	
}
