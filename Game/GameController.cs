/*
 * Runs a level's on-screen game state. Start resets the shared static state and the PlayerPrefs
 * flags. Update handles the health-restore preference and the Escape pause toggle. OnGUI draws the
 * HUD and the caution, pause, level-cleared and game-over panels on each GUI pass. The static
 * playerHealth, isPause and Score are shared with other classes, which change them while this
 * class reads them. Freezing sets Time.timeScale to 0 and turns off the audio component and
 * Disable_Control, and every resume or scene-load button sets timeScale back to 1 first.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class GameController : MonoBehaviour
{
	public float currentHealth;
	public  AudioClip  music;
	private int btnHealthX;
	private int btnHealthY;
    private int btnHealthWidth;
    private int btnHealthHeight;
  	private float pH1 = 800;
	private float pH;
	private  bool  firstTime = true;
	private  bool  firstTime2;
	public Texture clockBG;
	public Texture clockFG;
	/// <summary>
	/// Static and not serialized, so the value is shared with other scripts and outlives a scene
	/// load, which is why Start resets it.
	/// </summary>
	[System.NonSerialized]
	public static float playerHealth;
	[System.NonSerialized]
	public static bool isPause;
	[System.NonSerialized]
	public  static  bool isPlayerDestroyed;
	public Texture texBG;
	public Texture pause;
	public Texture gameOver;
	public Texture Blood;
	public Texture ammo;
	[System.NonSerialized]
	public  static  int Score;
	public  int  BestScore;
	public  GUISkin  guiSkin;
	public  GameObject  Disable_Control;
	[System.NonSerialized]
    public  static  bool Pause_Ad = true;
	[System.NonSerialized]
	public  static  bool Deatth_Ad = true;
	private  bool  deathTrue;
	public  Texture  clockFG1;
	public  Texture  clockFG2;
	private  float  endValue;
	public  Texture  levelCleared;
	/// <summary>
	/// Makes sure "LevelClear" is written only on the first GUI pass after mission completion, not
	/// on every pass.
	/// </summary>
	private  bool Level_Ad = true;
	/// <summary>
	/// Once the level-cleared branch sets this, the health bar, pause button and ammo labels stay
	/// hidden for the rest of the scene.
	/// </summary>
	private  bool  missionCompleted;
	public  Texture  caution;
	/// <summary>
	/// True from Start until Caution runs, and the caution texture is drawn while it is true.
	/// </summary>
	private  bool  cautionBool;
	
	
	
     
     
    public  void  Start (){
            // Scene index 2 is logged as "Level1" and index 3 as "Level2", and the null check
            // skips logging when no analytics instance exists.
            if(Application.loadedLevel == 2){
				if(GoogleAnalyticsV3.instance!=null)
					GoogleAnalyticsV3.instance.LogScreen("Level1");
			}
            else if(Application.loadedLevel == 3){
				if(GoogleAnalyticsV3.instance!=null)
					GoogleAnalyticsV3.instance.LogScreen("Level2");
			}
           cautionBool = true;
           Deatth_Ad = true;
		Level_Ad = true;
		   // Clears the event flags this class writes, so that values from an earlier run do not
		   // carry into the new scene.
		   PlayerPrefs.SetInt("Pause", 0);
           PlayerPrefs.SetInt("GameOver", 0);
           PlayerPrefs.SetInt("LevelClear", 0);
		   PlayerPrefs.SetInt("MissionCompleted",0);
		   Disable_Control.SetActive(true);
             isPlayerDestroyed = false;
             // A pause or end panel in an earlier scene may have left time frozen at 0, so it is
             // restarted here.
             Time.timeScale =1f;
		   Score = 0;		
		   // The key includes a tab character and must match the key used when saving in OnGUI.
		   BestScore = PlayerPrefs.GetInt("BestScore\t");
    	   isPause = false;
			playerHealth = 1000; 
			currentHealth = 1000; 
			btnHealthWidth = (int) (Screen.height*2.3f);
			btnHealthHeight = (int)(Screen.height*0.14f);
			btnHealthX = Screen.width* 0;
			btnHealthY = Screen.height * 0;
		   missionCompleted = false;
  
    }
   public void Caution()
    {
       cautionBool = false;
    }
    
    
    
    public  void  Update (){

      
      // While the "Health" preference is 1, both health values are forced back to 1000 on every
      // frame.
      if( PlayerPrefs.GetInt("Health") ==1){
            currentHealth = 1000; 
      	                 playerHealth = 1000; 
			Debug.Log("Health Completed");
      }
       // Escape toggles pause only while the player is alive, so it cannot leave the game-over
       // freeze.
       if (Input.GetKeyDown (KeyCode.Escape) && playerHealth > 0) {
        
        isPause = !isPause; 
        
        if (isPause) { 
        
           Time.timeScale = 0f; 
           audio.enabled= false; 
        }
            else { 
              Time.timeScale = 1f; 
              audio.enabled = true; 
            }
		}
    }
    
    
    public void  OnGUI()
    {
        if(cautionBool==true)
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.43f, Screen.height * 0.5f),caution);
        // Schedules Caution for 4 seconds later. This runs on every GUI pass, so the caution
        // texture goes away once the first scheduled call fires.
        Invoke("Caution",4);
        // Mission completion is signalled by the "MissionCompleted1" preference. While it is 1,
        // the game stays frozen and the panel for the current level is drawn on every pass.
        if(PlayerPrefs.GetInt("MissionCompleted1") == 1){
            if(Level_Ad){ 
                PlayerPrefs.SetInt("LevelClear", 1);
                Debug.Log("LevelCleared");
                Level_Ad = false;
            } 
            Time.timeScale = 0f;
            audio.enabled= false;
            Disable_Control.SetActive(false);
            if(( Application.loadedLevelName=="Level1" )) {
                missionCompleted = true;
                GUI.DrawTexture(new Rect(Screen.width * Mathf.Lerp(0.18f, -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.1f, Screen.width * 0.7f, Screen.height *0.9f),levelCleared);
                if( GUI.Button (new Rect(Screen.width * Mathf.Lerp(0.35f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.34f, Screen.width*0.35f,Screen.height*0.14f),"" , guiSkin.customStyles[26]))
                { 
                    // The preference is cleared first so the next scene does not reopen this
                    // panel, and then scene index 3 is loaded.
                    PlayerPrefs.SetInt("MissionCompleted1",0);
                    AudioListener.volume = 1f;
                        Time.timeScale =1f;
                        audio.enabled=true;
                        Disable_Control.SetActive(true);
                        StartCoroutine(Load());
						Application.LoadLevel(3);
                }
            }
     
      
            // In Level3 the panel offers a replay of the current scene and a load of scene index
            // 1, with no next-level button.
            if((Application.loadedLevelName=="Level3")){
                GUI.DrawTexture(new Rect(Screen.width * Mathf.Lerp(0.18f, -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.18f, Screen.width * 0.7f, Screen.height *0.7f),levelCleared); 
                missionCompleted = true;
                if( GUI.Button (new Rect(Screen.width * Mathf.Lerp(0.34f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.38f, Screen.width*0.35f,Screen.height*0.14f),"" , guiSkin.customStyles[12]) )
                {
                    Time.timeScale =1f;
                    audio.enabled=true;
                        StartCoroutine(Load());

                        isPause=false;
                        Application.LoadLevel(Application.loadedLevel); 
                        Disable_Control.SetActive(true);
                    
                }
            
                if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.34f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.56f, Screen.width*0.35f,Screen.height*0.14f) ,"", guiSkin.customStyles[14]) )
                {
                    Time.timeScale =1f;
                    audio.enabled=true;
                    StartCoroutine(Load());
                    Application.LoadLevel(1);
                }
            }
            // A second Level1 block adds the replay and scene-1 buttons below the next-level
            // button drawn above.
            if(Application.loadedLevelName=="Level1"){
                if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.35f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.5f, Screen.width*0.35f,Screen.height*0.14f),"", guiSkin.customStyles[12]) )
                {     
                               
                    AudioListener.volume = 1f;
                    Score = 0;
                    StartCoroutine(Load());
                    Time.timeScale =1f;
                    audio.enabled=true;
                    StartCoroutine(Load());
                    Application.LoadLevel(Application.loadedLevel);
                }
                if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.35f, -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.66f, Screen.width*0.35f,Screen.height*0.14f),"", guiSkin.customStyles[14]) )
                {
                    StartCoroutine(Load());
                    Time.timeScale =1f;
                    audio.enabled=true;
                    StartCoroutine(Load());
                    Application.LoadLevel(1);
                }
            }
        }
        
    
     // Either enemy type raises its static flag to ask for the blood overlay, and DelayIt clears
     // both flags 0.3 seconds later, which ends the overlay.
     if( StaticEnemyAI.isDrawBloodTexture || SniperEnemyAI.isDrawBloodTexture1)
         {
             GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height), Blood);
             Invoke( "DelayIt", 0.3f);
         }
        
         GUI.skin = guiSkin;
         // The font scales with screen width, so a screen 1280 pixels wide gives a font size of
         // 32.
         guiSkin.customStyles[0].fontSize = Screen.width/40;
    
        if( !isPause && playerHealth > 0  )
         {
            if(!missionCompleted ){
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height *0.13f), clockBG);
                      // Draws the empty bar with i running from 0 to 36, which makes 37 segments
                      // spaced 0.00725 of the screen width apart from 0.416. The last segment
                      // starts at about 0.677.
                      for (int i =0; i <= 36.48485; i++)
                      {
                            GUI.DrawTexture(new Rect(Screen.width *(0.416f+ 0.00725f * i), Screen.height *0.081f, Screen.width * 0.27f/50, Screen.height * 0.046f), clockFG2);
                       }
                      // The number of filled segments is floor(playerHealth/27.40816)+1, so 1000
                      // gives 37 (matching the empty bar) and 500 gives 19. Values from 200 to
                      // 1000 use clockFG, and all other values use clockFG1.
                      if( playerHealth <=1000 && playerHealth >=200  ){
                            for ( int i1 =0; i1 <= playerHealth /27.40816f; i1++)
                            {
                                GUI.DrawTexture(new Rect(Screen.width *(0.416f+ 0.00725f * i1), Screen.height *0.081f, Screen.width * 0.27f/50, Screen.height * 0.046f), clockFG);
                            }
                      }
                     else {    for ( int i2 =0; i2 <= playerHealth /27.40816f; i2++)
                            {
                                GUI.DrawTexture(new Rect(Screen.width *(0.416f+ 0.00725f * i2), Screen.height *0.081f, Screen.width * 0.27f/50, Screen.height * 0.046f), clockFG1);
                            }
                     }
            }
            if(!missionCompleted ){
                // Applies the same freeze as Escape. Pause_Ad is set to true just before it is
                // checked, so every press writes 1 to "Pause".
                if( (GUI.Button(new Rect(Screen.width * 0.894f, Screen.height * 0, Screen.width * 0.118f, Screen.height * 0.086f), "" ,guiSkin.customStyles[11] )) ) 
                {
                    isPause = true;
                    audio.enabled = false;
                    Time.timeScale= 0f;
                    Pause_Ad = true;
                    if(Pause_Ad == true) 
                    {                       
                        PlayerPrefs.SetInt("Pause", 1);
                        Pause_Ad = false;                       
                    }     
                }
                
            // The ammo figures come from static fields on GunJS and are shown only while the
            // "MissionCompleted" preference is 0, the value Start writes.
            if(PlayerPrefs.GetInt("MissionCompleted") == 0)
            {         
                GUI.Label( new Rect(Screen.width * 0.051f, Screen.height * 0.16f, Screen.width * 0.36f , Screen.height * 0.2f) , "Ammo " + GunJS.bulletCount , guiSkin.customStyles[0]);    
                GUI.Label( new Rect(Screen.width * 0.169f, Screen.height * 0.16f, Screen.width * 0.2f , Screen.height * 0.2f) , "/" , guiSkin.customStyles[0]);    
                GUI.Label( new Rect(Screen.width * 0.179f, Screen.height * 0.16f, Screen.width * 0.2f , Screen.height * 0.2f) , "" + GunJS.bulletCapacity , guiSkin.customStyles[0]);
            }
            }
 
        }
       // The first button resumes in place by restoring time, audio and controls. The other two
       // reset time and then reload the current scene or load scene index 1.
       if(isPause)
            {
                Disable_Control.SetActive(false);
                GUI.DrawTexture(new Rect(Screen.width * Mathf.Lerp(0.18f, -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.12f, Screen.width * 0.7f, Screen.height *0.9f),pause); 
                if( GUI.Button (new Rect(Screen.width * Mathf.Lerp(0.34f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.4f, Screen.width*0.35f,Screen.height*0.14f),"" , guiSkin.customStyles[13]) )
                {
                    AudioListener.volume = 1f;
                    isPause = false;
                    Time.timeScale =1f;
                    audio.enabled=true;
                    Disable_Control.SetActive(true);
                }
            
                if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.34f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.57f, Screen.width*0.35f,Screen.height*0.14f) ,"", guiSkin.customStyles[12]) )
                {
                    AudioListener.volume = 1f;
                    Score = 0;
                    StartCoroutine(Load());
                    Time.timeScale =1f;
                    audio.enabled=true;
                    isPause=false;
                    StartCoroutine(Load());
                    Application.LoadLevel(Application.loadedLevel);
                }
            
                if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.34f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.73f, Screen.width*0.35f,Screen.height*0.14f) ,"", guiSkin.customStyles[14]) )
                {
                    StartCoroutine(Load());
                    Time.timeScale =1f;
                    audio.enabled=true;
                    isPause = false;
                    StartCoroutine(Load());
                    Application.LoadLevel(1);
                }
            }
        // Game over depends only on playerHealth being 0 or below. The freeze and the panel are
        // applied again on every pass until a button loads a scene.
        if(  playerHealth <= 0 ){ 
           if(Deatth_Ad == true){
              PlayerPrefs.SetInt("GameOver", 1);
              Deatth_Ad = false;
           } 
            Time.timeScale = 0f;
            audio.enabled= false;
        // Save writes the new best score to disk right away, under the same tab-suffixed key that
        // Start reads.
        if( Score > BestScore)
        {
            BestScore = Score;
            PlayerPrefs.SetInt("BestScore\t", BestScore);
            PlayerPrefs.Save();
        }
            // A static flag that lets other scripts see that the player is dead.
            isPlayerDestroyed = true;
            Disable_Control.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * Mathf.Lerp(0.18f, -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.18f, Screen.width * 0.7f, Screen.height * 0.7f), gameOver); 
        
            if( GUI.Button (new Rect(Screen.width * Mathf.Lerp(0.32f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.4f, Screen.width*0.35f,Screen.height*0.14f),"" , guiSkin.customStyles[12]) )
            {
                Time.timeScale =1f;
                audio.enabled=true;
                StartCoroutine(Load());
                isPause=false;
                StartCoroutine(Load());
                Application.LoadLevel(Application.loadedLevel); 
                Disable_Control.SetActive(true);
            }
        
            if( GUI.Button(new Rect(Screen.width * Mathf.Lerp(0.32f,  -Screen.width / 2, Time.smoothDeltaTime), Screen.height * 0.58f, Screen.width*0.35f,Screen.height*0.14f),"", guiSkin.customStyles[14]) )
            {
                Time.timeScale =1f;
                audio.enabled=true;
                StartCoroutine(Load());
                Application.LoadLevel(1);
            }
        }
    }
       
       
        /// <summary>
        /// The target of the 0.3-second Invoke in OnGUI, which ends the blood overlay for both
        /// enemy types.
        /// </summary>
        public void DelayIt()
         {
              StaticEnemyAI.isDrawBloodTexture = false;
              SniperEnemyAI.isDrawBloodTexture1 = false;
         }
         public void DrawPauseDialog()
         {
         }
        /// <summary>
        /// Starts the large handheld activity indicator and then waits zero seconds. StartCoroutine
        /// runs it up to that yield before the synchronous LoadLevel call that follows it.
        /// </summary>
        public IEnumerator Load()
        {
             Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
             Handheld.StartActivityIndicator();
             yield return new WaitForSeconds(0);
        }
}
