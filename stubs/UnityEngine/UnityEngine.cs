// Stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that
// src/ calls, and the few that example/ needs to drive it, with Unity's names. Objects stand flat in
// the loaded scene: a parent is recorded, but an object is active when its own activeSelf is set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// False when null or destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static void Destroy (Object o)
		{
			GameObject go = o as GameObject;
			if (go != null) {
				go.SetActive (false);
				Engine.objects.Remove (go);
			}
			o.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Calls OnEnable or OnDisable on the enabled scripts when the state changes.
		/// </summary>
		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component c in components.ToArray ()) {
				Behaviour b = c as Behaviour;
				if (b != null && b.enabled)
					Engine.Call (b, value ? "OnEnable" : "OnDisable");
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			if (c is Transform) {
				components.Remove (transform);
				transform = c as Transform;
			}
			components.Add (c);
			if (activeSelf && c is Behaviour)
				Engine.Call (c, "OnEnable");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.activeSelf && o.tag == tag);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					Engine.Call (c, methodName, new object[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>
		/// Calls OnEnable or OnDisable when the state changes on an active object.
		/// </summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				if (value == isEnabled)
					return;
				isEnabled = value;
				if (gameObject.activeSelf)
					Engine.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; Engine resumes it in later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (new Engine.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns about the vertical axis only, so that forward points at the target.
		/// </summary>
		public void LookAt (Transform target)
		{
			double half = Math.Atan2 (target.position.x - position.x, target.position.z - position.z) / 2;
			rotation = new Quaternion (0, (float)Math.Sin (half), 0, (float)Math.Cos (half));
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 pivot = new Vector2 (0.5f, 0.5f);

		/// <summary>
		/// Bottom-left, top-left, top-right, bottom-right, relative to the pivot.
		/// </summary>
		public void GetLocalCorners (Vector3[] fourCornersArray)
		{
			float left = -pivot.x * sizeDelta.x, bottom = -pivot.y * sizeDelta.y;
			float right = left + sizeDelta.x, top = bottom + sizeDelta.y;
			fourCornersArray [0] = new Vector3 (left, bottom, 0);
			fourCornersArray [1] = new Vector3 (left, top, 0);
			fourCornersArray [2] = new Vector3 (right, top, 0);
			fourCornersArray [3] = new Vector3 (right, bottom, 0);
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>
	/// Records the clip last played; there is nothing to animate.
	/// </summary>
	public class Animation : Behaviour
	{
		string clip;

		public void Play (string animation)
		{
			clip = animation;
		}

		public bool IsPlaying (string name)
		{
			return clip == name;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float distance = way.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + way * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The frame's length times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Takes effect at the next frame, after the caller's remaining lines.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == Engine.keyDown;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute (Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
	}
}
