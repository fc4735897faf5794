// The game's scenes, built in code as Unity would load them (the scenes themselves are not written):
// each builder makes a scene's objects and fills the scripts' fields as the editor would. Missing art
// is a blank texture named after the field that holds it.
using System.Linq;
using UnityEngine;

/// <summary>
/// The scene index the scripts load is the position of each entry in Host.Scenes, so Register must
/// run before any Host.Load.
/// </summary>
public static class Scenes {
	// The player (tagged Player) and its body's collider (tagged Player1), which moves with it.
	public static GameObject player, body;

	public static void Register () {
		// Clearing first keeps a second call from appending duplicates. The build order is: Menu
		// 0, Scene 1 at 1 (Load builds nothing there), Level1 2, Level3 3, Ad test 4.
		Host.Scenes.Clear();
		Host.Scenes.Add(("Menu", MainMenu));
		Host.Scenes.Add(("Scene 1", null));
		Host.Scenes.Add(("Level1", Level1));
		Host.Scenes.Add(("Level3", Level3));
		Host.Scenes.Add(("Ad test", AdTest));
	}

	static T Asset<T> (string name) where T : Object, new() {
		return new T { name = name };
	}

	static void Textures (object script) {
		// Only public fields declared exactly as Texture match, so a field typed Texture2D is left
		// null. A field named background gets a Texture2D named "background", which Host.Draw
		// shows when the draw has no text.
		foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(script, Asset<Texture2D>(field.Name));
	}

	// The custom styles that the scripts index, named after what their buttons do.
	static GUISkin Skin () {
		// A style's position in this list is the index the scripts read, for example pause at 11,
		// pickup at 21 and next at 26. The empty entries keep the later indices in place.
		var names = "label,mission,settings,more apps,share,help,music on,music off,close,sound on,sound off,pause,restart,resume,menu,yes,no,menu box,,,,pickup,,,,,next";
		return new GUISkin { customStyles = names.Split(',').Select(n => new GUIStyle { name = n }).ToArray() };
	}

	static GameObject Hidden (string name) {
		var hidden = new GameObject(name);
		// Builders run while Host.building is set, so this says nothing. Find and FindWithTag skip
		// the object, and Frame runs none of its scripts.
		hidden.SetActive(false);
		return hidden;
	}

	static void MainMenu () {
		var menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		// AddComponent calls Awake at once, before the fields below are filled. Start sees them
		// only in the first Frame after the build.
		var script = menu.AddComponent<Menu>();
		Textures(script);
		script.buttonClick = Asset<AudioClip>("click");
		script.mySkin = Skin();
		script.MenuAudio = new GameObject("MenuAudio");
	}

	// What both levels hold: the HUD's controller, the player, the plug-ins' objects and the mission's end.
	static void Level () {
		var controller = new GameObject("GameController");
		controller.AddComponent<AudioSource>();
		var game = controller.AddComponent<GameController>();
		Textures(game);
		game.music = Asset<AudioClip>("music");
		game.guiSkin = Skin();
		game.Disable_Control = new GameObject("Controls");
		// These statics are replaced on every level build and are read by Program's move and touch
		// commands. In scene 0 they keep the last level's objects, or are null.
		player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<GunJS>();
		body = new GameObject("PlayerBody") { tag = "Player1" };
		body.AddComponent<Collider>();
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		new GameObject("AdCallerObject").AddComponent<AdCallerScript>();
		new GameObject("MissionEnd").AddComponent<MissionComplete>();
	}

	static Transform Point (string name, Vector3 position) {
		var point = new GameObject(name).transform;
		point.position = position;
		return point;
	}

	// An enemy that patrols between two points, with its attack behaviour switched off.
	static T Enemy<T> (string name, Vector3 from, Vector3 to) where T : StaticEnemyAI, new() {
		var enemy = new GameObject(name);
		enemy.transform.position = from;
		// The first waypoint is the target, so the enemy walks away from its start. The zombie
		// goes from 30 to 20 on x, which takes 5 seconds (300 frames) at the default speed of 2.
		enemy.AddComponent<PatrolBehavior>().waypoints = new[] { Point(name + " waypoint 1", to), Point(name + " waypoint 2", from) };
		var ai = enemy.AddComponent<T>();
		// This is set during the build, so no line is said. Frame neither starts nor updates the
		// AI until something enables it.
		ai.enabled = false;
		return ai;
	}

	static void Level1 () {
		Level();
		var zombie = Enemy<StaticEnemyAI>("Zombie", new Vector3(30, 0, 0), new Vector3(20, 0, 0));
		var activation = zombie.gameObject.AddComponent<CodeActivation>();
		// The activation and the trigger below are given the same patrol and AI instances.
		activation.patrolScript = zombie.GetComponent<PatrolBehavior>();
		activation.AIscript = zombie;
		activation.enemy = zombie.transform;
		activation.player = player.transform;
		var trigger = new GameObject("ZombieTrigger").AddComponent<StartAttack>();
		trigger.patrolScript = activation.patrolScript;
		trigger.AIscript = zombie;
		var sniper = Enemy<SniperEnemyAI>("Tower", new Vector3(0, 0, -50), new Vector3(0, 0, -45));
		var tower = sniper.gameObject.AddComponent<TowerActivation>();
		tower.patrolScript = sniper.GetComponent<PatrolBehavior>();
		tower.AIscript = sniper;
		tower.enemy = sniper.transform;
		var pickup = new GameObject("PickupZone").AddComponent<Health_Ammo>();
		Textures(pickup);
		pickup.gui = Skin();
		pickup.health = new GameObject("HealthPack");
		pickup.ammo = new GameObject("AmmoBox");
	}

	static void Level3 () {
		Level();
		var mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
		var playerCamera = new GameObject("Player Camera").AddComponent<Camera>();
		// Only the main camera starts enabled.
		playerCamera.enabled = false;
		var kick = new GameObject("DoorKick");
		// Animation.Play indexes the states by name and throws for a name never added, so this
		// name must match the one passed to Play.
		kick.AddComponent<Animation>().AddClip(Asset<AnimationClip>("Butt_kick"), "Butt_kick");
		var door = kick.AddComponent<Door>();
		door.mainCamera = mainCamera;
		door.playerCamera = playerCamera;
		door.player = player;
		door.soldier = Hidden("Soldier");
		door.door = new GameObject("Door");
		door.door2 = new GameObject("OpenDoor");
		door.collider = new GameObject("DoorCollider");
		door.screen = new GameObject("Screen");
		door.keyboard = new GameObject("Keyboard");
		door.brokenScreen = new GameObject("BrokenScreen");
		door.brokenBoard = new GameObject("BrokenBoard");
		var cutscene = new GameObject("DeathCutscene");
		cutscene.AddComponent<AudioSource>();
		cutscene.AddComponent<Animation>().AddClip(Asset<AnimationClip>("Daying_on_back"), "Daying_on_back");
		var death = cutscene.AddComponent<DeathAnimation>();
		death.mainCamera = mainCamera;
		death.playerCamera = playerCamera;
		death.player = player;
		death.soldier = Hidden("DyingSoldier");
		death.death = Point("DeathPoint", new Vector3(5, 0, 5));
		death.deathSound = Asset<AudioClip>("deathSound");
	}

	static void AdTest () {
		// This scene has no GameController or player, only the ad objects.
		new GameObject("AdButtons").AddComponent<AdButtons>();
		new GameObject("AdCallerObject").AddComponent<AdCallerScript>();
	}
}
