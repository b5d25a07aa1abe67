// Stand-in for the Unity engine's player loop: the host-facing part of the stand-in. It registers
// scene builders under level names and loads them, gives input for the next frame, runs frames
// (Main, Start, OnMouseUp, Update, animations, triggers, LateUpdate, OnGUI, then destroys and level
// loads at the frame's end) and records what was drawn, opened and quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public struct Drawing
		{
			public Rect rect;
			public Texture image;
			public bool button;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static string pendingLevel;
		internal static bool makingPrefab;
		internal static Vector2? click;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static TextWriter Log = Console.Out;
		/// <summary>What OnGUI drew in the last frame.</summary>
		public static List<Drawing> drawn = new List<Drawing> ();
		public static List<string> urls = new List<string> ();
		public static List<Exception> errors = new List<Exception> ();
		public static bool quit;

		/// <summary>Back to a new process: no scene, no scenes registered, no prefs, time 0.</summary>
		public static void Reset ()
		{
			objects.Clear (); scenes.Clear (); touching.Clear ();
			drawn.Clear (); urls.Clear (); errors.Clear ();
			pendingLevel = null; quit = false; click = null;
			Input.axes.Clear (); Input.touchList.Clear (); Input.key = KeyCode.None;
			PlayerPrefs.DeleteAll ();
			Application.loadedLevelName = "";
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Screen.width = 1280; Screen.height = 720;
			Random.seed = 0;
			OuyaInput.Reset ();
		}

		public static void Register (string level, Action build) { scenes [level] = build; }

		/// <summary>Loads a registered level now.</summary>
		public static void Load (string level)
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear ();
			touching.Clear ();
			Application.loadedLevelName = level;
			scenes [level] ();
		}

		/// <summary>An object kept out of the scene, for Instantiate.</summary>
		public static GameObject Prefab (string name)
		{
			makingPrefab = true;
			try { return new GameObject (name); } finally { makingPrefab = false; }
		}

		// Input for the next frame only.
		public static void Axis (string name, float value) { Input.axes [name] = value; }
		public static void Key (KeyCode key) { Input.key = key; }
		public static void Touch (TouchPhase phase, float x, float y) { Input.touchList.Add (new Touch { phase = phase, position = new Vector2 (x, y) }); }
		/// <summary>A click at a screen point, y from the bottom.</summary>
		public static void Click (float x, float y) { click = new Vector2 (x, y); }
		public static void Release (OuyaButton button) { OuyaInput.pending.Add (button); }

		public static void Frames (int count, float step = 0.02f)
		{
			for (int i = 0; i < count; i++) Frame (step);
		}

		public static void Frame (float step = 0.02f)
		{
			Time.unscaledDeltaTime = step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.awoken)) { b.awoken = true; Call (b, "Main"); }
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) { b.started = true; Call (b, "Start"); }
			RaycastHit hit;
			if (click.HasValue && Camera.main != null && Physics.Raycast (Camera.main.ScreenPointToRay (click.Value), out hit))
				Send (hit.transform.gameObject, "OnMouseUp");
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "Update");
			foreach (GameObject go in Live ()) foreach (Animation a in go.components.OfType<Animation> ().ToArray ()) a.Advance (Time.deltaTime);
			Triggers ();
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "LateUpdate");
			drawn.Clear ();
			Event.current = new Event { isKey = Input.key != KeyCode.None, keyCode = Input.key };
			foreach (MonoBehaviour b in Behaviours ()) Call (b, "OnGUI");
			Event.current = null;
			foreach (GameObject go in objects.Where (go => go.doomed).ToArray ()) Remove (go);
			Input.axes.Clear (); Input.touchList.Clear (); Input.key = KeyCode.None; click = null;
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load (level); }
		}

		static void Remove (GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray ()) Remove (child.gameObject);
			go.destroyed = true;
			objects.Remove (go);
		}

		static GameObject [] Live () { return objects.Where (go => go.live).ToArray (); }
		static MonoBehaviour [] Behaviours () { return Live ().SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray (); }
		internal static Collider [] Colliders () { return Live ().SelectMany (go => go.components.OfType<Collider> ()).ToArray (); }

		/// <summary>OnTriggerEnter when two colliders start to overlap and OnTriggerExit when they stop, on both sides.</summary>
		static void Triggers ()
		{
			Collider [] all = Colliders ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if (all [i].gameObject != all [j].gameObject && Vector3.Distance (all [i].transform.position, all [j].transform.position) < all [i].Radius + all [j].Radius)
						now.Add ((all [i], all [j]));
			foreach (var p in now.Where (p => !touching.Contains (p))) {
				Send (p.Item1.gameObject, "OnTriggerEnter", p.Item2);
				Send (p.Item2.gameObject, "OnTriggerEnter", p.Item1);
			}
			foreach (var p in touching.Where (p => !now.Contains (p) && p.Item1.gameObject.live && p.Item2.gameObject.live)) {
				Send (p.Item1.gameObject, "OnTriggerExit", p.Item2);
				Send (p.Item2.gameObject, "OnTriggerExit", p.Item1);
			}
			touching = now;
		}

		static void Send (GameObject go, string message, params object [] args)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToArray ()) Call (b, message, args);
		}

		/// <summary>Calls a message by name through reflection; an exception is logged, as the engine does, and kept.</summary>
		static void Call (MonoBehaviour b, string message, params object [] args)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || m.GetParameters ().Length != args.Length) return;
			try {
				m.Invoke (b, args);
			} catch (TargetInvocationException e) {
				errors.Add (e.InnerException);
				Log.WriteLine (e.InnerException);
			}
		}
	}
}
