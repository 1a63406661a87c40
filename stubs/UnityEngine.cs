// Stand-in for the Unity engine and its UI: only the members that src/ calls, with a frame loop in
// simulated time that runs Start, Update, Invoke, coroutines, Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static void Destroy(GameObject o) { o.doomed = true; }
		public static void DontDestroyOnLoad(GameObject o) { o.kept = true; }
		public static GameObject Instantiate(GameObject p, Vector3 at, Quaternion q)
		{
			var o = new GameObject(p.name) { transform = { position = at } };
			foreach (var c in p.comps) o.Add((Component)c.MemberwiseClone());
			return o;
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public GameObject parent;
		internal List<Component> comps = new List<Component>();
		internal bool active = true, kept, doomed;
		public GameObject(string n, params Type[] types)
		{
			name = n;
			foreach (var t in types) Add((Component)Activator.CreateInstance(t));
			Engine.all.Add(this);
		}
		internal void Add(Component c) { c.gameObject = this; comps.Add(c); }
		public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
		public void SetActive(bool a) { active = a; }
		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
		public static GameObject Find(string n) => Engine.all.FirstOrDefault(o => o.name == n && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal void Call(string m) => GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		public void Invoke(string m, float delay) { InvokeRepeating(m, delay, 0); }
		public void InvokeRepeating(string m, float delay, float rate) { StartCoroutine(Repeat(m, delay, rate)); }
		IEnumerator Repeat(string m, float delay, float rate)
		{
			yield return new WaitForSeconds(delay);
			do
			{
				Call(m);
				yield return new WaitForSeconds(rate);
			} while (rate > 0);
		}
		public void StartCoroutine(IEnumerator co)
		{
			var j = new Job { owner = this, co = co };
			Engine.jobs.Add(j);
			j.Run();
		}
	}

	// A coroutine, due at a simulated time.
	class Job
	{
		public MonoBehaviour owner; public IEnumerator co; public double at;
		public void Run()
		{
			if (co.MoveNext()) at = Engine.time + ((co.Current as WaitForSeconds)?.seconds ?? 0);
			else Engine.jobs.Remove(this);
		}
	}

	// The host's side: it builds scenes and plays frames.
	public static class Engine
	{
		public static List<GameObject> all = new List<GameObject>();
		internal static List<Job> jobs = new List<Job>();
		public static double time;
		public static KeyCode key;
		public static string scene, load;
		public static bool quit;
		public static Action<string> build;

		public static void Frame(float dt)
		{
			time += dt;
			var live = all.Where(o => o.activeInHierarchy).SelectMany(o => o.comps.OfType<MonoBehaviour>()).ToList();
			foreach (var b in live)
				if (!b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in live) b.Call("Update");
			// Coroutines of objects destroyed or unloaded stop.
			jobs.RemoveAll(j => !all.Contains(j.owner.gameObject));
			foreach (var j in jobs.ToList())
				if (j.at <= time + 1e-4) j.Run();
			key = KeyCode.None;
			all.RemoveAll(o => o.doomed);
			if (load != null) Load(load);
		}

		// Unloads what DontDestroyOnLoad did not keep and has the host build the scene.
		public static void Load(string s)
		{
			all.RemoveAll(o => !o.kept);
			scene = s;
			load = null;
			build(s);
		}
	}

	public class Transform { public Vector3 position; }
	public struct Vector3 { public float y; }
	/// <summary>
	/// Here identity is the default all-zero struct, unlike Unity, whose identity is the rotation
	/// (0, 0, 0, 1).
	/// </summary>
	public struct Quaternion { public static Quaternion identity; }
	public class Sprite : Object { }
	public class AudioSource : Component { public bool mute; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float s) { seconds = s; } }
	public enum KeyCode { None, Escape }
	public static class Input { public static bool GetKeyDown(KeyCode k) => Engine.key == k; }
	/// <summary>
	/// Fixed at 1920 here, unlike Unity, where it gives the current screen height in pixels.
	/// </summary>
	public static class Screen { public static int height = 1920; }
	public static class Random
	{
		public static System.Random rng = new System.Random();
		public static int Range(int min, int max) => rng.Next(min, max);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only while the process runs, unlike Unity, which stores prefs between
		/// runs.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string k, int otherwise = 0) => prefs.TryGetValue(k, out var v) && v is int i ? i : otherwise;
		public static void SetInt(string k, int v) { prefs[k] = v; }
		public static void SetString(string k, string v) { prefs[k] = v; }
	}

	public static class Application
	{
		public static void LoadLevel(string s) { Engine.load = s; }
		/// <summary>
		/// Prints the URL instead of opening it, as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
		/// <summary>
		/// Only sets a flag that the frame loop in Player checks, unlike Unity, where Quit ends the
		/// running player.
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text = ""; }
	public class Image : Component { public Sprite sprite; }
}
