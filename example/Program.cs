// The start: it does the Unity player's part and no more. It lays out scene 0 (the main menu) and
// scene 1 (gameplay) in code, as the editor would have, and turns lines read from standard input
// into clicks, keys, waits and collisions, one frame after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// A power of two, so that scaled time adds up exactly.
	/// </summary>
	public const float FrameLength = 1f / 64;
	static readonly string[] Hidden = { "MainPanel", "LevelSelection", "Quitpanel", "SOundOff", "PausePanel", "levelcomp", "levelfail", "Crash", "HumanDead" };
	static readonly string[] Numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

	static void Main ()
	{
		Console.WriteLine (Boot ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Console.WriteLine (Run (line));
	}

	/// <summary>
	/// Loads scene 0 and runs its first frame.
	/// </summary>
	public static string Boot ()
	{
		Engine.layout = Layout;
		Application.LoadLevel (0);
		Engine.Frame (FrameLength);
		return Screen ();
	}

	/// <summary>
	/// Carries out one line, runs one frame and returns the screen, after the reason where the
	/// line could not be carried out.
	/// </summary>
	public static string Run (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string refusal = Do (words [0], words.Length > 1 ? words [1].Trim () : "");
		Engine.Frame (FrameLength);
		Engine.keyDown = KeyCode.None;
		return (refusal == null ? "" : refusal + "\n") + Screen ();
	}

	static string Do (string verb, string what)
	{
		switch (verb) {
		case "click":
			int level = Array.IndexOf (Numbers, what.StartsWith ("Level") ? what.Substring (5) : "");
			if (level > 0 && GameObject.Find ("Lock" + (level + 1)) != null)
				return what + " is covered by its lock";
			foreach (GameObject o in Engine.objects.Where (o => o.activeSelf).ToArray ())
				foreach (MonoBehaviour s in o.GetComponents<MonoBehaviour> ().Where (s => s.enabled)) {
					MethodInfo m = s.GetType ().GetMethod (what, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
					if (m != null) {
						Engine.Call (s, what);
						return null;
					}
				}
			return "no active script has a button " + what;
		case "key":
			KeyCode key;
			if (!Enum.TryParse (what, out key))
				return "no key " + what;
			Engine.keyDown = key;
			return null;
		case "wait":
			float seconds;
			if (!float.TryParse (what, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				return "not a number of seconds: " + what;
			for (int i = (int)Math.Round (seconds / FrameLength); i > 0 && !Engine.quit; i--)
				Engine.Frame (FrameLength);
			return null;
		case "enter":
		case "hit":
			GameObject other = GameObject.FindGameObjectWithTag (what), bus = GameObject.FindGameObjectWithTag ("Player");
			if (other == null || bus == null)
				return "no bus or no object tagged " + what + " in this scene";
			if (verb == "enter")
				bus.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
			else
				bus.SendMessage ("OnCollisionEnter", new Collision (other));
			return null;
		}
		return "unknown line: " + verb + " (click NAME, key Escape, wait SECONDS, enter TAG, hit TAG)";
	}

	static string Screen ()
	{
		Timer timer = Engine.objects.Select (o => o.GetComponent<Timer> ()).FirstOrDefault (t => t != null);
		return "scene " + Application.loadedLevel + ": " + string.Join (" ", Engine.objects.Where (o => o.activeSelf).Select (o => o.name))
			+ (timer != null ? " | timer " + timer.timeText.text : "")
			+ " | time scale " + Time.timeScale + " | audio " + (AudioListener.pause ? "paused" : "on");
	}

	static void Layout (int scene)
	{
		if (scene == 0) {
			MainMenu menu = Wire (new GameObject ("MainMenu").AddComponent<MainMenu> ());
			menu.lockImages = Enumerable.Range (2, 10).Select (i => Place ("Lock" + i, 0, 0)).ToArray ();
			menu.SOundOff.AddComponent<musicONOFF> ();
			return;
		}
		Wire (new GameObject ("Gameply_Menu").AddComponent<Gameply_Menu> ());
		Wire (new GameObject ("GamePly").AddComponent<GamePly> ());
		GameObject bus = Place ("Bus", 0, 0);
		bus.tag = "Player";
		bus.AddComponent<Rigidbody> ();
		Place ("Door1", 1.5f, 2).transform.parent = bus.transform;
		Place ("Door2", 1.5f, -2).transform.parent = bus.transform;
		Wire (bus.AddComponent<levelcomplete> ());
		collision female = Wire (bus.AddComponent<collision> ());
		MaleCollision male = Wire (bus.AddComponent<MaleCollision> ());
		Wire (bus.AddComponent<EnableDisable> ());
		female.f = Passenger ("f", PassengerScript.gender.Female, 5.5f, 2.5f, false);
		female.FD = Passenger ("FD", PassengerScript.gender.Female, 0, 1, true);
		male.M = Passenger ("M", PassengerScript.gender.Male, 5.5f, -2.5f, false);
		male.MD = Passenger ("MD", PassengerScript.gender.Male, 0, -1, true);
		Timer timer = new GameObject ("Timer").AddComponent<Timer> ();
		timer.timeText = Place ("timeText", 0, 0).AddComponent<Text> ();
		timer.levelFail = Engine.objects.Find (o => o.name == "levelfail");
		timer.startTime = 120;
		foreach (string tag in new[] { "pickf", "dropf", "pickm", "dropm", "Finish", "Crash", "Human" }) {
			GameObject trigger = Place (tag.ToLowerInvariant (), 0, 10);
			trigger.tag = tag;
			trigger.AddComponent<Collider> ();
		}
	}

	static GameObject Place (string name, float x, float z)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0, z);
		return o;
	}

	/// <summary>
	/// Points each public GameObject field that the script uses at the scene's object of that
	/// name, made (hidden where the scripts expect it so) when there is none yet.
	/// </summary>
	static T Wire<T> (T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof (T).GetFields ().Where (f => f.DeclaringType == typeof (T) && f.FieldType == typeof (GameObject) && f.Name != "steering")) {
			GameObject o = Engine.objects.Find (x => x.name == field.Name) ?? Place (field.Name, 0, 0);
			o.SetActive (!Hidden.Contains (field.Name));
			field.SetValue (script, o);
		}
		return script;
	}

	static PassengerScript Passenger (string name, PassengerScript.gender gender, float x, float z, bool inBus)
	{
		GameObject o = Place (name, x, z);
		o.AddComponent<Animation> ();
		PassengerScript p = o.AddComponent<PassengerScript> ();
		p.Gender = gender;
		p.inBus = inBus;
		p.speedMoving = 2;
		p.disappearAfter = 5;
		p.busDoor = new Transform[2];
		return p;
	}
}
