// Stand-in for the Unity engine: the members that the game's scripts call, and the engine's frame
// loop (scenes by name, Awake, Start, FixedUpdate, Update, loads and Destroy at the end of the
// frame) that the host in example/ and the tests drive. It renders nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add ((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component> ();

		/// <summary>
		/// A new object is a root of the scene until it is given a parent.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.roots.Add (transform);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (activeInHierarchy) {
				Engine.Awake (component as MonoBehaviour);
			}
			return component;
		}

		/// <summary>
		/// A path from a root object; active objects only.
		/// </summary>
		public static GameObject Find (string path)
		{
			Transform found = Engine.Walk (Engine.roots, path, true);
			return found == null ? null : found.gameObject;
		}
	}

	public class Transform : Component
	{
		public Transform parent;

		public readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;

		public Transform root { get { return parent == null ? this : parent.root; } }

		public void SetParent (Transform newParent)
		{
			(parent == null ? Engine.roots : parent.children).Remove (this);
			parent = newParent;
			newParent.children.Add (this);
		}

		/// <summary>
		/// A path below this transform; hidden objects are found too.
		/// </summary>
		public Transform Find (string path)
		{
			return Engine.Walk (children, path, false);
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get { return Engine.Objects ().Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}
	}

	public class AudioSource : Component
	{
		public bool mute, isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.loads.Add ((name, null));
		}

		public static AsyncOperation LoadLevelAdditiveAsync (string name)
		{
			AsyncOperation operation = new AsyncOperation ();
			Engine.loads.Add ((name, operation));
			return operation;
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape, Home, F, P, Z
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return a + b * -1;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 extents { get { return size * 0.5f; } }

		public Vector3 min { get { return center - extents; } }

		public Vector3 max { get { return center + extents; } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	/// <summary>
	/// The host's side of the engine: the scenes by name, the frame loop, the keys pressed in this
	/// frame and the word that the game quit.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		public static readonly List<Transform> roots = new List<Transform> ();

		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		public static bool quit;

		internal static readonly List<(string scene, AsyncOperation operation)> loads = new List<(string, AsyncOperation)> ();

		internal static readonly List<GameObject> destroyed = new List<GameObject> ();

		/// <summary>
		/// Every object of the scene, each before its children.
		/// </summary>
		public static IEnumerable<GameObject> Objects ()
		{
			return Below (roots);
		}

		static IEnumerable<GameObject> Below (List<Transform> level)
		{
			return level.ToList ().SelectMany (t => Below (t.children).Prepend (t.gameObject));
		}

		internal static Transform Walk (List<Transform> level, string path, bool activeOnly)
		{
			Transform found = null;
			foreach (string part in path.Split ('/')) {
				found = level.Find (t => t.gameObject.name == part && (!activeOnly || t.gameObject.activeSelf));
				if (found == null) {
					return null;
				}
				level = found.children;
			}
			return found;
		}

		/// <summary>
		/// Pending Starts, one fixed step of 0.02 s while time runs, Update, then what was asked
		/// for at the end of the frame: keys released, objects destroyed, scenes loaded.
		/// </summary>
		public static void Frame ()
		{
			List<MonoBehaviour> behaviours = Objects ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
					Awake (behaviour);
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			if (Time.timeScale > 0) {
				Send (behaviours, "FixedUpdate");
			}
			Send (behaviours, "Update");

			keys.Clear ();
			foreach (GameObject gone in destroyed) {
				(gone.transform.parent == null ? roots : gone.transform.parent.children).Remove (gone.transform);
			}
			destroyed.Clear ();
			List<(string scene, AsyncOperation operation)> pending = loads.ToList ();
			loads.Clear ();
			foreach ((string scene, AsyncOperation operation) in pending) {
				if (operation == null) {
					roots.Clear ();
				}
				scenes [scene] ();
				if (operation != null) {
					operation.isDone = true;
				}
			}
		}

		internal static void Awake (MonoBehaviour behaviour)
		{
			if (behaviour != null && !behaviour.awoken) {
				behaviour.awoken = true;
				Send (behaviour, "Awake");
			}
		}

		static void Send (List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.started && behaviour.gameObject.activeInHierarchy) {
					Send (behaviour, message);
				}
			}
		}

		static void Send (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
