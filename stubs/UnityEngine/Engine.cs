// Part of the Unity stand-in: the player loop that example/ drives, one frame a call, in Unity's
// order: a pending scene load, Start for scripts not yet started, Update, then the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The loaded scene's objects.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// Lays out a scene by its index, as the editor would have.
		/// </summary>
		public static Action<int> layout;
		/// <summary>
		/// The key held down for the next frame.
		/// </summary>
		public static KeyCode keyDown;
		public static bool quit;
		internal static int levelToLoad = -1;
		static int frameCount;
		static readonly List<Routine> routines = new List<Routine> ();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
			public int frame;
		}

		public static void Frame (float length)
		{
			frameCount++;
			if (levelToLoad >= 0) {
				foreach (GameObject o in objects.ToArray ())
					Object.Destroy (o);
				routines.Clear ();
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				layout (Application.loadedLevel);
			}
			Time.deltaTime = length * Time.timeScale;
			MonoBehaviour[] scripts = objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && Runs (s)) {
					s.started = true;
					Call (s, "Start");
				}
			foreach (MonoBehaviour s in scripts)
				if (s.started && Runs (s))
					Call (s, "Update");
			// A WaitForSeconds resumes in the first frame after that much scaled time.
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner.gameObject.activeSelf) {
					routines.Remove (r);
				} else if (r.frame < frameCount && (r.wait -= Time.deltaTime) <= 0) {
					routines.Remove (r);
					Resume (r);
				}
			}
		}

		static bool Runs (MonoBehaviour s)
		{
			return s.enabled && s.gameObject.activeSelf;
		}

		internal static void Resume (Routine r)
		{
			r.frame = frameCount;
			try {
				if (!r.body.MoveNext ())
					return;
			} catch (Exception e) {
				Debug.LogError (e);
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wait = w != null ? w.seconds : 0;
			routines.Add (r);
		}

		/// <summary>
		/// Calls a script's method by name, if it has one that takes these arguments; an exception
		/// is logged and the game goes on, as in Unity.
		/// </summary>
		public static void Call (Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length)
				return;
			try {
				m.Invoke (c, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
		}
	}
}
