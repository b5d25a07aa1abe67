// Stand-in for the Unity engine's services (time, input, GUI, rendering, animation, physics,
// PlayerPrefs, Application, audio, WWW): only the members the game's scripts call, plus what the
// stand-in's host needs. There is no renderer, sound device or browser: what would be drawn or
// opened is recorded on Host, the clips an Animation played on it, and sounds go nowhere.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime;
		/// <summary>The frame's step, whatever timeScale is.</summary>
		public static float unscaledDeltaTime;
		public static float time;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode { None, Escape, F, G, H, I }

	public static class Input
	{
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		internal static List<Touch> touchList = new List<Touch> ();
		internal static KeyCode key;

		public static float GetAxis (string name) { float v; return axes.TryGetValue (name, out v) ? v : 0; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch [] touches { get { return touchList.ToArray (); } }
		public static Touch GetTouch (int index) { return touchList [index]; }
		public static bool GetKeyDown (KeyCode k) { return k != KeyCode.None && k == key; }
	}

	public class Event
	{
		/// <summary>Set only during OnGUI.</summary>
		public static Event current;
		public bool isKey;
		public KeyCode keyCode;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }

		/// <summary>A PNG's size is read from its header.</summary>
		public bool LoadImage (byte [] bytes)
		{
			if (bytes.Length < 24 || bytes [1] != 'P' || bytes [2] != 'N' || bytes [3] != 'G') return false;
			width = (bytes [16] << 24) | (bytes [17] << 16) | (bytes [18] << 8) | bytes [19];
			height = (bytes [20] << 24) | (bytes [21] << 16) | (bytes [22] << 8) | bytes [23];
			return true;
		}
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static GUISkin skin;
		public static void Label (Rect position, Texture image) { Host.drawn.Add (new Host.Drawing { rect = position, image = image }); }
		/// <summary>True when the host's click of this frame lies in the rect.</summary>
		public static bool Button (Rect position, Texture image)
		{
			Host.drawn.Add (new Host.Drawing { rect = position, image = image, button = true });
			return Host.click.HasValue && position.Contains (new Vector2 (Host.click.Value.x, Screen.height - Host.click.Value.y));
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material () { }
		public Material (Material source) { name = source.name; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool own;
		/// <summary>The first read gives this renderer its own copy, "name (Instance)".</summary>
		public Material material {
			get {
				if (!own && shared != null) { shared = new Material (shared) { name = shared.name + " (Instance)" }; own = true; }
				return shared;
			}
			set { shared = value; own = false; }
		}
		public Material sharedMaterial { get { return shared; } }
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	/// <summary>A clip plays for its length in scaled time, then stops; a queued clip follows.</summary>
	public class Animation : Behaviour
	{
		/// <summary>Host: the default clip, clip lengths (1 second where none is set), and every clip started.</summary>
		public string clip = "default";
		public Dictionary<string, float> lengths = new Dictionary<string, float> ();
		public List<string> played = new List<string> ();
		string current;
		float time;
		readonly List<string> queue = new List<string> ();

		public bool isPlaying { get { return current != null; } }
		public void Play () { Play (clip); }
		public bool Play (string name)
		{
			queue.Clear ();
			Start (name);
			return true;
		}
		public void CrossFade (string name, float fadeLength) { Play (name); }
		public void CrossFadeQueued (string name, float fadeLength, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || current == null) Start (name);
			else queue.Add (name);
		}
		void Start (string name)
		{
			current = name;
			time = 0;
			played.Add (name);
		}
		internal void Advance (float dt)
		{
			if (current == null) return;
			time += dt;
			float length;
			if (time < (lengths.TryGetValue (current, out length) ? length : 1)) return;
			current = null;
			if (queue.Count > 0) { Start (queue [0]); queue.RemoveAt (0); }
		}
		internal override Component Copy ()
		{
			return new Animation { clip = clip, lengths = lengths };
		}
	}

	public class Collider : Component
	{
		internal virtual float Radius { get { return 0; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	/// <summary>One plain orthographic projection along the camera's forward, orthographicSize units
	/// from the screen's centre to its top.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectsWithTag ("MainCamera").FirstOrDefault ();
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
		float Scale { get { return 2 * orthographicSize / Screen.height; } }
		public Ray ScreenPointToRay (Vector3 p)
		{
			Quaternion r = transform.rotation;
			Vector3 o = transform.position + r * new Vector3 ((p.x - Screen.width / 2f) * Scale, (p.y - Screen.height / 2f) * Scale, 0);
			return new Ray (o, r * Vector3.forward);
		}
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 d = Quaternion.Inverse (transform.rotation) * (p - transform.position);
			return new Vector3 (Screen.width / 2f + d.x / Scale, Screen.height / 2f + d.y / Scale, d.z);
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray) { RaycastHit hit; return Raycast (ray, out hit); }
		/// <summary>The nearest sphere collider that the ray meets.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			float best = float.MaxValue;
			foreach (Collider c in Host.Colliders ()) {
				Vector3 oc = c.transform.position - ray.origin;
				float t = Vector3.Dot (oc, ray.direction);
				float d2 = Vector3.Dot (oc, oc) - t * t, r = c.Radius;
				if (d2 > r * r) continue;
				float near = t - (float)Math.Sqrt (r * r - d2);
				if (near < 0) near = t + (float)Math.Sqrt (r * r - d2);
				if (near < 0 || near >= best) continue;
				best = near;
				hit = new RaycastHit { transform = c.transform, distance = near, point = ray.origin + ray.direction * near };
			}
			return hit.transform != null;
		}
	}

	/// <summary>Kept in memory for the process; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key) { object v; return values.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>At the frame's end; a level with no registered scene logs an error and changes nothing.</summary>
		public static void LoadLevel (string name)
		{
			if (name != null && Host.scenes.ContainsKey (name)) Host.pendingLevel = name;
			else Host.Log.WriteLine ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		public static void Quit () { Host.quit = true; }
		public static void OpenURL (string url) { Host.urls.Add (url); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) { }
	}

	/// <summary>Fetches a file path, file:// or http(s) address when made.</summary>
	public class WWW
	{
		public string error;
		readonly byte [] bytes;

		public WWW (string url)
		{
			try {
				if (url.StartsWith ("http://") || url.StartsWith ("https://"))
					using (var client = new HttpClient ()) bytes = client.GetByteArrayAsync (url).GetAwaiter ().GetResult ();
				else
					bytes = File.ReadAllBytes (url.StartsWith ("file://") ? new Uri (url).LocalPath : url);
				error = "";
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public Texture2D texture {
			get {
				var t = new Texture2D (2, 2);
				if (bytes != null) t.LoadImage (bytes);
				return t;
			}
		}
	}
}
