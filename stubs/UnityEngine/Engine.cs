// A plain stand-in for the Unity engine (Unity is not rebuilt): the members that the game's scripts
// call, doing the engine's work where the scripts rest on it. Nothing is rendered or heard: what the
// engine would show or play is said as a line (Host.Said), and GUI calls are recorded (Host.Drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value) {
			if (value != active && !Host.building)
				Host.Say(name + (value ? " set active" : " set inactive"));
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			Host.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the message on every script of this object, with the value where it takes one.
		public void SendMessage (string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Host.Call(script, methodName, value);
		}

		public static GameObject Find (string name) {
			return Host.Objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Host.Objects.FirstOrDefault(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Behaviour : Component {
		private bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (value != on && !Host.building)
					Host.Say(gameObject.name + ": " + GetType().Name + (value ? " enabled" : " disabled"));
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Calls the method by name after that many seconds of scaled game time.
		public void Invoke (string methodName, float time) {
			Host.invokes.Add((this, methodName, Time.time + time));
		}

		// Runs the routine at once up to its first yield, then on later frames till it ends.
		public void StartCoroutine (IEnumerator routine) {
			Host.Step(routine);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class Camera : Behaviour {
	}

	public class Collider : Component {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			PlayOneShot(clip, 1);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Host.Say(gameObject.name + " plays " + clip.name + (volumeScale == 1 ? "" : " at volume scale " + volumeScale));
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip (AnimationClip clip, string newName) {
			states[newName] = new AnimationState();
		}

		public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }

		public void Play (string animation) {
			Host.Say(gameObject.name + " plays " + animation + " at speed " + states[animation].speed);
		}
	}

	// Assets carry only their names: missing art is a blank placeholder.
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AudioClip : Object {
	}

	public class AnimationClip : Object {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		// Moves current towards target by at most maxDistanceDelta, landing on target when that is nearer.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta)
				return target;
			float t = maxDistanceDelta / distance;
			return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
		}
	}

	public struct Quaternion {
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Host.Say(message == null ? "Null" : message.ToString());
		}
	}

	// Kept in PlayerPrefs.json in the folder where the game runs; Save writes it, and the next start reads it back.
	public static class PlayerPrefs {
		private const string path = "PlayerPrefs.json";
		private static readonly Dictionary<string, object> values = Read();

		private static Dictionary<string, object> Read () {
			if (!File.Exists(path))
				return new Dictionary<string, object>();
			return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)).ToDictionary(
				p => p.Key, p => p.Value.ValueKind == JsonValueKind.Number ? (object)p.Value.GetInt32() : p.Value.GetString());
		}

		public static int GetInt (string key) {
			return values.TryGetValue(key, out var value) && value is int number ? number : 0;
		}

		public static string GetString (string key) {
			return values.TryGetValue(key, out var value) && value is string text ? text : "";
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void Save () {
			File.WriteAllText(path, JsonSerializer.Serialize(values));
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public enum KeyCode {
		Escape, Space, Return, LeftControl
	}

	public static class Input {
		public static bool anyKeyDown { get { return Host.keys.Count > 0 || Host.click != null; } }

		public static bool GetKeyDown (KeyCode key) {
			return Host.keys.Contains(key);
		}

		// A key pressed through the host is held for the one frame it is pressed in.
		public static bool GetKey (KeyCode key) {
			return Host.keys.Contains(key);
		}

		// Fire1 is the left control key, as in Unity's default input settings.
		public static bool GetButtonDown (string buttonName) {
			return buttonName == "Fire1" && Host.keys.Contains(KeyCode.LeftControl);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get { return Host.FrameLength * timeScale; } }
		// The host's frames all last the same, so smoothing the frame time leaves it as it is.
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public enum RuntimePlatform {
		WindowsEditor, Android
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		// The game's target; a test may set another.
		public static RuntimePlatform platform = RuntimePlatform.Android;

		// The scene is loaded at the end of the frame.
		public static void LoadLevel (int index) {
			Host.pendingLevel = index;
		}

		public static void OpenURL (string url) {
			Host.Say("opens " + url + " (there is no browser here)");
		}

		public static void Quit () {
			Host.QuitCalled = true;
			Host.Say("the game quits");
		}
	}

	public enum AndroidActivityIndicatorStyle {
		DontShow, Large
	}

	public static class Handheld {
		private static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle value) {
			style = value;
		}

		public static void StartActivityIndicator () {
			Host.Say("the phone shows the activity indicator (" + style + ")");
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
