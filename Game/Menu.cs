/*
 * Draws the main menu with Unity's immediate-mode GUI, switching between a main button panel, a
 * settings panel, a full-screen help image and a quit confirmation screen by means of boolean
 * flags. Music and sound choices are stored as the strings "True" or "False" in PlayerPrefs. Start
 * normalizes those strings, Update turns the music choice into the global listener volume, and
 * OnGUI reads both to choose toggle textures and decide whether button clicks are heard. Escape
 * flips the static isQuit flag, which swaps the whole menu for the quit screen until the player
 * confirms or cancels.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {
	
	
	private Texture2D mainMenuBtnBG;
	private Texture missionBtn;
	private Texture helpBtn;
	private Texture helpText;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture backText;
	
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture texShare;
	private Texture texApp;
	private Texture texSoundOn;
	private Texture texSoundOff;
	private Texture texTitle;
	private Texture texBG;
	public Texture texQuit;
	private Texture sett;
	public Texture SettingBG;
	private Texture Close_Btn;
	public Texture hlp;
	public Texture Logo_text;
	
	
	/// <summary>
	/// SettingBool shows the settings panel, Buttons_False being true shows the main button panel,
	/// and HelpTextureBool shows the full-screen help image.
	/// </summary>
	private bool SettingBool;
	private bool Buttons_False = true;
	private bool HelpTextureBool;
	
	private Texture texTryMe;
	public AudioClip buttonClick;
	[System.NonSerialized]
	public static bool isQuit;
	
	public GUISkin mySkin;
	private Rect rectTryMe;
	private bool istexTryMe = true;
	public GameObject MenuAudio;

	
	public virtual void Start () {
	
		// A square with side 25.6% of screen height, anchored to the bottom-left corner; on a
		// 1080-pixel-high screen the side is 276.48 and y is 803.52.
		rectTryMe = new Rect(0, Screen.height - (Screen.height * 0.256f), Screen.height * 0.256f, Screen.height * 0.256f);
		// Any stored value other than exactly "False", including a key never set, is rewritten as
		// "True", so later checks only ever compare against these two strings.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
			
	}
	
	public virtual void Update () {
	
		
		
		// Escape toggles rather than sets, so a second press leaves the quit screen without using
		// its buttons.
		if(Input.GetKeyDown (KeyCode.Escape))
        {
            isQuit = !isQuit;
        }
		
		
		// Only the music flag drives AudioListener.volume, which scales all audio, so turning
		// music off also silences the click sounds.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			AudioListener.volume = 1.0f;
		}
		if(PlayerPrefs.GetString("MusicOn") == "False")
			{	
				AudioListener.volume = 0.0f;
			}
		
		}
		
	
	public virtual void OnGUI ()
	{
		GUI.skin = mySkin;
		
		
		
		
		print(isQuit);
		
		
			
		// The help image is checked before the isQuit branch and covers nearly the whole screen;
		// any key press closes it.
		if(HelpTextureBool == true)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.01f, Screen.height*0.02f, Screen.width*0.97f, Screen.height*0.95f), hlp);
				if(Input.anyKeyDown ){
					
					HelpTextureBool = false;
				
					// The main panel comes back 0.4 s later through Invoke, which finds
					// Button_true by its name string.
					Invoke("Button_true",0.4f);
					// With music on the click plays once, and with sound on it plays again at
					// volume scale 2, so with both on two clicks overlap.
					if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
							
				
				
				
				}
				
			
				
				}
				
		
		 
		
		
		if(isQuit == false){
			
		
				if(Buttons_False)
			{
				// Backdrop for the button column; on 1920x1080 it sits at (15.36, 129.6) and
				// measures 576x842.4.
				GUI.Box(new Rect(Screen.width * 0.008f,Screen.height * 0.12f,Screen.width * 0.30f,Screen.height * 0.78f),string.Empty,mySkin.customStyles[17]);
				GUI.DrawTexture(new Rect(Screen.width * 0.35f,Screen.height * 0.3f,Screen.width * 0.60f,Screen.height * 0.30f),Logo_text);
			
			
			// Button widths and heights both scale with screen height so they keep their shape; on
			// a 1080-pixel-high screen each is 394.2x126.36, stacked at heights 0.21, 0.327,
			// 0.442, 0.56 and 0.676 of the screen.
			if(GUI.Button(new Rect(Screen.width * 0.035f,Screen.height * 0.327f,Screen.height * 0.365f,Screen.height * 0.117f),string.Empty, mySkin.customStyles[2]))
				{
				SettingBool = true;
				Buttons_False = false;
				
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
				if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
				}
				
			if(GUI.Button(new Rect(Screen.width * 0.035f,Screen.height * 0.676f,Screen.height * 0.365f,Screen.height * 0.117f), helpBtn,mySkin.customStyles[5]))
				{
				
			
				HelpTextureBool = true;
				Buttons_False = false;
				
				
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
				if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
				
				}
			
			// The activity indicator coroutine starts before the scene at build index 1 is
			// requested.
			if(GUI.Button(new Rect(Screen.width * 0.035f,Screen.height * 0.21f,Screen.height * 0.365f,Screen.height * 0.117f), missionBtn,mySkin.customStyles[1]))
			{
                	
                    StartCoroutine(Load());
                    Application.LoadLevel(1);
                	
                    if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick, 2);
        
			} 
		
			if(GUI.Button(new Rect(Screen.width * 0.035f,Screen.height * 0.442f,Screen.height * 0.365f,Screen.height * 0.117f), texApp,mySkin.customStyles[3]))
				{
				
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
				if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
				
				
				// The external page is opened only outside the Windows editor.
				if(Application.platform != RuntimePlatform.WindowsEditor)
					Application.OpenURL("https://play.google.com/store/search?q=belvobex&hl=en");
				}
			
			if(GUI.Button(new Rect(Screen.width * 0.035f,Screen.height * 0.56f,Screen.height * 0.365f,Screen.height * 0.117f), texShare,mySkin.customStyles[4]))
					{
				
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
				if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
				
				print("Print aya hai");
				
				if(Application.platform != RuntimePlatform.WindowsEditor)
				Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.belvobex.fpsconflicteternityshooter");
					}
			}
			
			
			// Each toggle draws the "on" or "off" texture from the stored string, and a click
			// flips that string and saves it at once; Update applies the new music volume on its
			// next run.
			if(SettingBool)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f,Screen.height * 0.05f,Screen.width * 0.7f,Screen.height * 0.9f),SettingBG); 
				
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{
					if(GUI.Button(new Rect(Screen.width * 0.28f,Screen.height * 0.39f,Screen.height * 0.3f,Screen.height * 0.3f), musicOnText,mySkin.customStyles[6]))
					{
						PlayerPrefs.SetString("MusicOn", "False");
						PlayerPrefs.Save();
					}
				}
				else if(GUI.Button(new Rect(Screen.width * 0.28f,Screen.height * 0.39f,Screen.height * 0.3f,Screen.height * 0.3f), musicOffText,mySkin.customStyles[7])){
					PlayerPrefs.SetString("MusicOn", "True");
						PlayerPrefs.Save();
					}
				
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					if(GUI.Button(new Rect(Screen.width * 0.54f,Screen.height * 0.39f,Screen.height * 0.3f,Screen.height * 0.3f), texSoundOn,mySkin.customStyles[9]))
					{
						PlayerPrefs.SetString("SoundOn", "False");
						PlayerPrefs.Save();
					}
				}
				else if(GUI.Button(new Rect(Screen.width * 0.54f,Screen.height * 0.39f,Screen.height * 0.3f,Screen.height * 0.3f), texSoundOff,mySkin.customStyles[10])){
					PlayerPrefs.SetString("SoundOn", "True");
						PlayerPrefs.Save();
					}
				
				
				
				
				// Unlike closing the help image, closing settings restores the main panel
				// immediately, with no delay.
				if(GUI.Button(new Rect(Screen.width*0.75f ,Screen.height*0.22f ,Screen.height*0.04f,Screen.height*0.04f),Close_Btn ,mySkin.customStyles[8])){
						
						
						SettingBool = false;
						
						Buttons_False = true;
						
						print("Press ho raha haiiiiiiiiiiii");
					
						
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
				if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
				
						}
				
			}
		}
		else
		{	
			 
			 GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height ),  texBG );
			 GUI.DrawTexture(new Rect(Screen.width * 0.13f, Screen.height * 0.03f, Screen.width * 0.75f, Screen.height * 0.95f),  texQuit );
			 
		// The confirm and cancel buttons share a row at 58% of screen height; on a 1920-wide
		// screen the confirm button sits at x 499.2 and the cancel button at x 1142.4.
		if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.30f +( Screen.height * 0.28f), Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[15]))
			{
					Application.Quit();	
					
					
					if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
					
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.26f + ( Screen.width * 0.335f), Screen.height * 0.30f +( Screen.height * 0.28f), Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[16]))
			{
				
				isQuit = false;
					
					if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot(buttonClick);
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
					
			}
		}
		
			
		
		
	}
	
	/// <summary>
	/// Called only by name through Invoke after the help image closes.
	/// </summary>
	public virtual void Button_true()
	{
		Buttons_False = true;	
	}
	
	
	//--------For Activity Indicator
     public virtual IEnumerator Load()
    {
        // The indicator style must be set before the indicator starts; the coroutine then finishes
        // after a zero-length wait without stopping it.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
        
    }
	
	
			
}
