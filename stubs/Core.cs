// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform,
// MonoBehaviour): only the members the game's scripts call, plus what the stand-in's host needs.
// The engine itself is not rebuilt; Host.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName = "";
		internal bool destroyed, doomed;

		public virtual string name { get { return objName; } set { objName = value; } }

		static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : !Dead (b) && ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public override bool Equals (object o) { return this == o as Object; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		/// <summary>Takes the object out of the scene at the frame's end.</summary>
		public static void Destroy (Object obj)
		{
			// Only a GameObject is marked, so destroying a component does nothing in this stub,
			// while Unity removes that component.
			GameObject go = obj as GameObject;
			if (go != null) go.doomed = true;
		}

		public static Object Instantiate (Object original)
		{
			// The cast means only a GameObject can be cloned here; Unity also accepts a component,
			// cloning its object and returning the copied component, where this stub throws
			// InvalidCastException.
			if ((object)original == null) throw new ArgumentException ("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object> ();
			GameObject copy = GameObject.CloneTree ((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var c in map.Values.OfType<MonoBehaviour> ())
				foreach (var f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
					object v = f.GetValue (c);
					if (v != null && map.ContainsKey (v)) f.SetValue (c, map [v]);
				}
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate (original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			// Unity puts every new GameObject in the scene, while here one made inside Host.Prefab
			// stays out of it and gets no frame calls.
			inScene = !Host.makingPrefab;
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		internal bool live { get { return inScene && !destroyed; } }

		public Component GetComponent (Type type) { return components.FirstOrDefault (c => type.IsInstanceOfType (c)); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.owner = this;
			components.Add (c);
			return c;
		}

		/// <summary>By name, by "/name" among root objects, or by a "parent/child" path.</summary>
		public static GameObject Find (string name)
		{
			bool root = name.StartsWith ("/");
			string [] path = name.TrimStart ('/').Split ('/');
			foreach (GameObject go in Host.objects.ToArray ()) {
				if (!go.live || go.name != path [0] || (root && go.transform.parent != null)) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++) t = t.Find (path [i]);
				if (t != null && t.gameObject.live) return t.gameObject;
			}
			return null;
		}

		public static GameObject [] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.Where (go => go.live && go.tag == tag).ToArray ();
		}

		internal static GameObject CloneTree (GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject (src.name) { tag = src.tag };
			map [src] = go;
			map [src.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			foreach (Component c in src.components.Skip (1)) {
				Component copy = c.Copy ();
				copy.owner = go;
				go.components.Add (copy);
				map [c] = copy;
			}
			foreach (Transform child in src.transform.children.ToArray ())
				CloneTree (child.gameObject, go.transform, map);
			return go;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Animation animation { get { return owner.animation; } }
		public Renderer renderer { get { return owner.renderer; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Component GetComponent (Type type) { return owner.GetComponent (type); }
		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
		internal virtual Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		/// <summary>
		/// This writes to Host.Log rather than to Unity's console.
		/// </summary>
		public static void print (object message) { Host.Log.WriteLine (message); }
		internal override Component Copy ()
		{
			var c = (MonoBehaviour)base.Copy ();
			c.awoken = c.started = false;
			return c;
		}
	}

	/// <summary>Position and rotation relative to the parent, so children follow their parent.</summary>
	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentT; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove (this);
				parentT = value;
				if (value != null) {
					value.children.Add (this);
					gameObject.inScene = value.gameObject.inScene;
				}
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation {
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }
		public void Translate (Vector3 v) { position = position + rotation * v; }
		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler (x, y, z); }
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position); }

		/// <summary>A child by name, or a path of child names.</summary>
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				t = t.children.FirstOrDefault (c => c.name == part && !c.gameObject.destroyed);
				if (t == null) return null;
			}
			return t;
		}
	}
}
