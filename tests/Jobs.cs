/*
 * Plays the game's scenes on the engine's frames as xUnit facts. Each fact resets the shared
 * statics and loads a scene through Play, then drives input with Click, Press, Touch and Wait,
 * each of which runs frames. It then checks what Host drew on the last frame, what was said, what
 * PlayerPrefs holds, or what the game's statics hold. Because Host.Frame runs Update before OnGUI,
 * a change made by a button often shows only one frame after the click.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of ../shared/JOBS.md, played on the example's scenes through the engine's frames as a user would.
public class Jobs {
	static Jobs () {
		// Fills Host.Scenes once, before any fact calls Host.Load.
		Scenes.Register();
	}

	// A fresh start in the scene: no preferences, time running, and the statics that outlive a load cleared.
	static void Play (int scene) {
		// Clears only the values in memory; nothing is written to PlayerPrefs.json, because Save
		// is never called.
		PlayerPrefs.DeleteAll();
		// Pausing leaves timeScale at 0, which makes deltaTime 0. Time.time would then stand
		// still, and no Invoke or WaitForSeconds would ever come due in the next fact.
		Time.timeScale = 1;
		Menu.isQuit = false;
		StaticEnemyAI.isDrawBloodTexture = SniperEnemyAI.isDrawBloodTexture1 = false;
		Application.platform = RuntimePlatform.Android;
		Host.QuitCalled = false;
		Host.Said.Clear();
		// Host.Load drops objects, Invokes and coroutines but not statics, which is why the lines
		// above reset them by hand.
		Host.Load(scene);
		// This first frame runs Start and draws the screen, so Drawn holds buttons for the first
		// Click.
		Host.Frame();
	}

	static void Wait (float seconds) {
		// Runs about seconds×60 frames; the float sum can add one frame, e.g. Wait(1) gives 60 or
		// 61.
		for (float t = 0; t < seconds; t += Host.FrameLength)
			Host.Frame();
	}

	static void Click (string what) {
		// Takes the last drawn button with that text and aims at its centre. It throws when no
		// such button was drawn on the previous frame.
		var rect = Host.Drawn.Last(d => d.kind == "button" && d.what == what).rect;
		Host.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
		// The click is answered in this frame's first OnGUI pass; Drawn then holds the redrawn
		// screen after the click.
		Host.Frame();
	}

	static void Press (KeyCode key) {
		Host.Press(key);
		// The key counts only for this frame, because Frame clears keys at its end.
		Host.Frame();
	}

	static void Touch (string zone) {
		// Every script on the zone gets OnTriggerStay with the body's collider, before the frame
		// runs.
		Find(zone).SendMessage("OnTriggerStay", Scenes.body.GetComponent<Collider>());
		Host.Frame();
	}

	static bool Shows (string what) => Host.Drawn.Any(d => d.what == what);
	static int Drawn (string what) => Host.Drawn.Count(d => d.what == what);
	static int Said (string line) => Host.Said.Count(l => l == line);
	/// <summary>
	/// Unlike GameObject.Find, this also returns inactive objects, so activeSelf can be checked
	/// after SetActive(false); it throws when the name is absent.
	/// </summary>
	static GameObject Find (string name) => Host.Objects.First(o => o.name == name);
	static bool CameraOn (string name) => Find(name).GetComponent<Camera>().enabled;

	[Fact]
	public void MenuSettingsSwitchMusicAndSound () {
		Play(0);
		Click("settings");
		Assert.True(Shows("SettingBG"));
		Assert.False(Shows("mission"));
		Click("music on");
		Host.Frame();
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(0, AudioListener.volume);
		Click("music off");
		Host.Frame();
		Assert.Equal(1, AudioListener.volume);
		Click("sound on");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click("close");
		Assert.True(Shows("mission"));
	}

	[Fact]
	public void MenuStartStoresAnythingButFalseAsTrue () {
		Play(0);
		PlayerPrefs.SetString("MusicOn", "no");
		PlayerPrefs.SetString("SoundOn", "False");
		// Reloading builds new objects whose Start has not run, so the next frame rereads the two
		// strings.
		Host.Load(0);
		Host.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void MenuHelpClosesOnAnyKeyAndTheButtonsComeBackLater () {
		Play(0);
		Click("help");
		Assert.True(Shows("hlp"));
		Assert.False(Shows("mission"));
		Press(KeyCode.Space);
		Host.Frame();
		Assert.False(Shows("hlp"));
		// The buttons must be gone after 0.3 s and back by 0.45 s.
		Wait(0.3f);
		Assert.False(Shows("mission"));
		Wait(0.15f);
		Assert.True(Shows("mission"));
	}

	[Fact]
	public void MenuMissionLoadsSceneOneWithTheClickOncePerFlag () {
		Play(0);
		Click("mission");
		// LoadLevel only sets pendingLevel, and the click's own frame loads it at its end, so the
		// level is already 1 here.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Said("the phone shows the activity indicator (Large)"));
		Assert.Equal(1, Said("Menu plays click"));
		Assert.Equal(1, Said("Menu plays click at volume scale 2"));
	}

	[Fact]
	public void MenuClickPlaysOnlyForTheFlagsThatAreOn () {
		Play(0);
		PlayerPrefs.SetString("MusicOn", "False");
		Click("settings");
		Assert.Equal(0, Said("Menu plays click"));
		Assert.Equal(1, Said("Menu plays click at volume scale 2"));
	}

	[Fact]
	public void MenuLinksOpenTheirAddressesButNotOnTheWindowsEditor () {
		Play(0);
		Click("more apps");
		Click("share");
		Assert.Contains(Host.Said, l => l.StartsWith("opens https://play.google.com/store/search"));
		Assert.Contains(Host.Said, l => l.StartsWith("opens https://www.facebook.com/sharer"));
		Host.Said.Clear();
		Application.platform = RuntimePlatform.WindowsEditor;
		Click("share");
		Assert.DoesNotContain(Host.Said, l => l.StartsWith("opens"));
	}

	[Fact]
	public void QuitDialogTogglesOnEscapeAndQuitsOnYes () {
		Play(0);
		Press(KeyCode.Escape);
		Assert.True(Shows("texQuit"));
		Press(KeyCode.Escape);
		Assert.False(Shows("texQuit"));
		Press(KeyCode.Escape);
		Click("no");
		Assert.False(Shows("texQuit"));
		Press(KeyCode.Escape);
		Click("yes");
		Assert.True(Host.QuitCalled);
	}

	[Fact]
	public void LevelHudShowsCautionHealthAndAmmo () {
		Play(2);
		Assert.Equal(1, Said("Google Analytics stand-in: logs the screen Level1"));
		Assert.True(Shows("caution"));
		Assert.Equal(37, Drawn("clockFG"));
		Assert.True(Shows("Ammo 30") && Shows("30"));
		GameController.playerHealth = 500;
		Host.Frame();
		Assert.Equal(19, Drawn("clockFG"));
		GameController.playerHealth = 100;
		Host.Frame();
		Assert.Equal(4, Drawn("clockFG1"));
		Wait(3.8f);
		Assert.True(Shows("caution"));
		Wait(0.3f);
		Assert.False(Shows("caution"));
		Play(3);
		Assert.Equal(1, Said("Google Analytics stand-in: logs the screen Level2"));
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeRestartOrLeave () {
		Play(2);
		Click("pause");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find("Controls").activeSelf);
		// AdCallerScript's Update ran before the click's OnGUI, so the interstitial shows one
		// frame later.
		Host.Frame();
		Assert.Equal(1, Said("Heyzap stand-in: an interstitial ad shows"));
		Click("resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Controls").activeSelf);
		Press(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Press(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shows("pause") && !Shows("resume"));
		Press(KeyCode.Escape);
		Click("restart");
		// Play's own load is the first of the two.
		Assert.Equal(2, Said("scene 2 (Level1) loaded"));
		Press(KeyCode.Escape);
		Click("menu");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ZombieHitsThePlayerTillTheGameIsOver () {
		Play(2);
		// Score 5 becomes the best, and the lower score 3 later must not replace it; the key is
		// used with its tab as it stands.
		GameController.Score = 5;
		Touch("ZombieTrigger");
		Assert.False(Find("Zombie").GetComponent<PatrolBehavior>().enabled);
		Assert.True(Find("Zombie").GetComponent<StaticEnemyAI>().enabled);
		Host.Frame();
		// untilAttack starts at 0, so the first enabled Update hits at once for 100. The next hit
		// comes attackRate (1 s) later, so 1000 becomes 900.
		Assert.Equal(900, GameController.playerHealth);
		Assert.True(Shows("Blood"));
		Wait(0.35f);
		Assert.False(Shows("Blood"));
		// At 100 a second, 900 health runs out in about 9 s, within these 10.
		Wait(10);
		Assert.True(Shows("gameOver"));
		Assert.Equal(1, Said("Heyzap stand-in: an interstitial ad shows"));
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore\t"));
		Click("restart");
		Host.Frame();
		Assert.Equal(1000, GameController.playerHealth);
		GameController.Score = 3;
		GameController.playerHealth = 0;
		Host.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore\t"));
	}

	[Fact]
	public void ZombieAttacksOnlyThePlayersBodyOrWithinItsRange () {
		Play(2);
		// The collider sits on the player rather than Scenes.body, so this touch must not start
		// the attack; only the move below does.
		Find("ZombieTrigger").SendMessage("OnTriggerStay", Scenes.player.AddComponent<Collider>());
		Host.Frame();
		Assert.False(Find("Zombie").GetComponent<StaticEnemyAI>().enabled);
		Scenes.player.transform.position = new Vector3(25, 0, 0);
		Host.Frame();
		Assert.True(Find("Zombie").GetComponent<StaticEnemyAI>().enabled);
	}

	[Fact]
	public void PatrolWalksBetweenItsWaypointsRoundAndRound () {
		Play(2);
		var zombie = Find("Zombie").transform;
		Wait(1);
		// MoveTowards steps speed×deltaTime each frame, and the ranges allow for the float sum.
		Assert.InRange(zombie.position.x, 27.9f, 28.1f);
		Wait(5);
		Assert.InRange(zombie.position.x, 21.9f, 22.2f);
	}

	[Fact]
	public void SniperTowerHitsWithItsOwnBloodFlag () {
		Play(2);
		Scenes.player.transform.position = new Vector3(0, 0, -42);
		Host.Frame();
		Host.Frame();
		Assert.False(Find("Tower").GetComponent<PatrolBehavior>().enabled);
		Assert.Equal(900, GameController.playerHealth);
		// SniperEnemyAI overrides Flash, so only its own flag is set, yet the blood overlay still
		// shows.
		Assert.True(SniperEnemyAI.isDrawBloodTexture1);
		Assert.False(StaticEnemyAI.isDrawBloodTexture);
		Assert.True(Shows("Blood"));
	}

	[Fact]
	public void MissionEndClearsTheLevel () {
		Play(2);
		Touch("MissionEnd");
		Assert.True(Shows("levelCleared"));
		Assert.Equal(0, Time.timeScale);
		Wait(0.5f);
		// Due polls PlayerPrefs every Update, so the ad comes even while timeScale is 0.
		Assert.Equal(1, Said("Heyzap stand-in: an interstitial ad shows"));
		Click("next");
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(Shows("levelCleared"));
		Touch("MissionEnd");
		Click("restart");
		// Both the next button and restart loaded scene 3.
		Assert.Equal(2, Said("scene 3 (Level3) loaded"));
		Host.Frame();
		Touch("MissionEnd");
		Click("menu");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DoorKickSwapsInTheSoldierThenOpensTheDoor () {
		Play(3);
		// Setting the key directly starts the kick sequence on the next frame.
		PlayerPrefs.SetInt("Open", 1);
		Host.Frame();
		Assert.False(Find("Player").activeSelf);
		Assert.True(Find("Soldier").activeSelf);
		Assert.False(CameraOn("Main Camera"));
		Assert.True(CameraOn("Player Camera"));
		Assert.False(Find("Screen").activeSelf || Find("Keyboard").activeSelf);
		Assert.True(Find("BrokenScreen").activeSelf && Find("BrokenBoard").activeSelf);
		Wait(2);
		Assert.Equal(1, Said("DoorKick plays Butt_kick at speed 1"));
		Assert.False(Find("Door").activeSelf || Find("DoorCollider").activeSelf);
		Assert.True(Find("OpenDoor").activeSelf);
		Assert.True(Find("Player").activeSelf);
		Assert.True(CameraOn("Main Camera"));
		Wait(2);
		Assert.True(Find("Player").activeSelf);
		Assert.False(Find("Soldier").activeSelf);
	}

	[Fact]
	public void DeathCutscenePlaysOnceInThePlayersPlace () {
		Play(3);
		Find("DeathPoint").transform.position = new Vector3(1, 2, 3);
		Host.Frame();
		// The dying soldier takes the DeathPoint's position within one frame.
		Assert.Equal(2, Find("DyingSoldier").transform.position.y);
		PlayerPrefs.SetInt("death", 1);
		Wait(1);
		Assert.False(Find("Player").activeSelf);
		Assert.True(Find("DyingSoldier").activeSelf);
		Assert.False(CameraOn("Main Camera"));
		Assert.Equal(1, Said("DeathCutscene plays Daying_on_back at speed 0.5"));
		Assert.Equal(1, Said("DeathCutscene plays deathSound"));
	}

	[Fact]
	public void PickupRefillsHealthAndAmmo () {
		Play(2);
		Assert.False(Shows("pickup"));
		Touch("PickupZone");
		GameController.playerHealth = 300;
		// Firing spends a bullet in this frame; the pickup then saves Ammo as 1, and GunJS keeps
		// refilling to 30 while it stays 1.
		Press(KeyCode.LeftControl);
		Click("pickup");
		Host.Frame();
		Assert.False(Find("HealthPack").activeSelf || Find("AmmoBox").activeSelf);
		Assert.False(Shows("pickup"));
		Assert.Equal(1000, GameController.playerHealth);
		Assert.Equal(30, GunJS.bulletCount);
	}

	[Fact]
	public void GunFiresWhileBulletsAreLeft () {
		Play(2);
		Press(KeyCode.LeftControl);
		// One pressed frame spends one bullet, 30 to 29; at 0 the guard keeps it at 0.
		Assert.Equal(29, GunJS.bulletCount);
		Assert.True(Shows("Ammo 29"));
		GunJS.bulletCount = 0;
		Press(KeyCode.LeftControl);
		Assert.Equal(0, GunJS.bulletCount);
	}

	[Fact]
	public void AdButtonsHaveTheAdCallerShowTheirAds () {
		Play(4);
		Assert.Equal(1, Said("Heyzap stand-in: the mediation test suite opens"));
		foreach (var button in new[] { "Load", "Pause", "GameOver", "LevelClear", "RewardVideo" }) {
			Click(button);
			// AdButtons sets the key during OnGUI, after AdCallerScript's Update in the same
			// frame, so the key reads 1 until the next frame's Update clears it.
			Assert.Equal(1, PlayerPrefs.GetInt(button));
			Host.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt(button));
		}
		Assert.Equal(1, Said("Heyzap stand-in: a banner shows at the bottom"));
		// Pause, GameOver and LevelClear each show one interstitial.
		Assert.Equal(3, Said("Heyzap stand-in: an interstitial ad shows"));
		Assert.Equal(1, Said("Heyzap stand-in: a rewarded video shows"));
		Click("Destroy Banner");
		Assert.Equal(1, Said("Heyzap stand-in: the banner is removed"));
		// GameObject.Find skips inactive objects. Host.Call turns the exception from
		// AdButtons.OnGUI into a said line instead of throwing.
		Find("AdCallerObject").SetActive(false);
		Click("Destroy Banner");
		Assert.Contains(Host.Said, l => l.StartsWith("NullReferenceException in AdButtons.OnGUI"));
	}

	[Fact]
	public void TheEnumsCompileIntoTheGameAssembly () {
		// Both enums must come from the same assembly as Menu.
		Assert.Same(typeof(Menu).Assembly, typeof(ShowResult).Assembly);
		Assert.Same(typeof(Menu).Assembly, typeof(TouchCoordSys).Assembly);
	}
}
