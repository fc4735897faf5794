// Part of the plain stand-in for the Unity engine: the host API that does the Unity player's part
// around the scripts for the example and the tests: the scene list, the frames in Unity's order,
// the input of the next frame, and what the last frames drew and said.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host {
		public const float FrameLength = 1 / 60f;
		// The scenes in build order: a name and what builds its objects (null for an empty scene).
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		// What the last frame drew.
		public static readonly List<Drawing> Drawn = new List<Drawing>();
		// What the scripts and the stand-ins said, till the host clears it.
		public static readonly List<string> Said = new List<string>();
		public static bool QuitCalled;
		internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(IEnumerator routine, float at, int frame)> coroutines = new List<(IEnumerator, float, int)>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static (float x, float y)? click;
		internal static bool clickTaken, building;
		internal static int pendingLevel = -1;
		private static int frame;

		// Presses a key for the next frame.
		public static void Press (KeyCode key) {
			keys.Add(key);
		}

		// Clicks (or touches) the screen at this point in the next frame.
		public static void Click (float x, float y) {
			click = (x, y);
		}

		public static void Say (string line) {
			Said.Add(line);
		}

		// The scene's objects go, with their Invokes and coroutines, and the scene at that index is built.
		public static void Load (int index) {
			Objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes[index].name;
			building = true;
			Scenes[index].build?.Invoke();
			building = false;
			Say("scene " + index + " (" + Scenes[index].name + ") loaded");
		}

		// One frame in Unity's order: Start before a script's first Update, Update and OnGUI on the
		// enabled scripts of active objects, due Invokes, coroutines, then a pending level load.
		public static void Frame () {
			frame++;
			Time.time += Time.deltaTime;
			var scripts = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			bool Live (MonoBehaviour s) => s.enabled && s.gameObject.activeSelf;
			foreach (var script in scripts) {
				if (!script.started && Live(script)) {
					script.started = true;
					Call(script, "Start");
				}
			}
			void Send (string message) {
				foreach (var script in scripts)
					if (script.started && Live(script))
						Call(script, message);
			}
			Send("Update");
			// As in Unity, OnGUI is called for the click's own event, then again to draw the screen;
			// what the event's call draws is not kept.
			if (click != null)
				Send("OnGUI");
			click = null;
			clickTaken = false;
			Drawn.Clear();
			Send("OnGUI");
			var due = invokes.Where(i => i.at <= Time.time).ToList();
			invokes.RemoveAll(i => i.at <= Time.time);
			foreach (var invoke in due)
				Call(invoke.target, invoke.method);
			var resumed = coroutines.Where(c => c.frame < frame && c.at <= Time.time).ToList();
			coroutines.RemoveAll(resumed.Contains);
			foreach (var coroutine in resumed)
				Step(coroutine.routine);
			keys.Clear();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		// Calls a script's message by name, with the value where the method takes a parameter. An
		// exception is said and the frame goes on, as in Unity.
		internal static void Call (object target, string method, object value = null) {
			var found = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (found == null)
				return;
			try {
				found.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Say(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}

		internal static void Step (IEnumerator routine) {
			if (routine.MoveNext())
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
		}

		internal static bool Draw (string kind, Rect rect, string text, Texture image, GUIStyle style) {
			Drawn.Add(new Drawing(kind, !string.IsNullOrEmpty(text) ? text : image?.name ?? style?.name ?? "(none)", rect));
			if (kind != "button" || click == null || clickTaken)
				return false;
			var (x, y) = click.Value;
			clickTaken = x >= rect.x && x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
			return clickTaken;
		}
	}
}
