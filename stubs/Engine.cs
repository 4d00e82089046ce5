// Stand-in for Unity: the player's frame loop, level loading and the engine services the game's scripts call.
// What a screen and speakers would show is written to standard output, a line an event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What the host (in place of Unity's player) calls: Start once, then Frame once a frame.
	public static class Engine
	{
		internal class Timer
		{
			public Component owner;
			public IEnumerator routine;
			public string method;
			public float due, rate;
		}

		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> unwoken = new List<Component>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static string[] levels;
		static Action<string> build;
		static string lastError;

		// An empty engine that loads levels[0] at the end of the first frame; build makes a level's objects.
		public static void Start(string[] levelNames, Action<string> buildLevel)
		{
			objects.Clear();
			unwoken.Clear();
			doomed.Clear();
			timers.Clear();
			Resources.prefabs.Clear();
			Time.time = 0;
			lastError = null;
			Input.touches = new Touch[0];
			levels = levelNames;
			build = buildLevel;
			Application.LoadLevel(0);
		}

		// Registers root, with children that Instantiate copies along, as the prefab Resources.Load finds at path.
		public static void Prefab(string path, GameObject root, params GameObject[] children)
		{
			objects.Remove(root);
			foreach (GameObject child in children) objects.Remove(child);
			root.children.AddRange(children);
			Resources.prefabs[path] = root;
		}

		// events: what the host delivers this frame (input, contacts), after the physics step and before Update.
		public static void Frame(Action events)
		{
			Wake();
			Time.time += Time.deltaTime;
			foreach (Component c in Live().Where(c => !c.started).ToList())
			{
				c.started = true;
				Call(c, "Start", null);
				Call(c, "Main", null);
			}
			foreach (Component c in Live()) Call(c, "FixedUpdate", null);
			foreach (Rigidbody r in Live().OfType<Rigidbody>()) r.Step();
			if (events != null) events();
			foreach (Component c in Live()) Call(c, "Update", null);
			foreach (Timer t in timers.ToArray())
			{
				if (t.owner.gameObject.destroyed) timers.Remove(t);
				else if (t.due > Time.time + 0.0001f) continue;
				else if (t.routine != null) Resume(t);
				else
				{
					t.due += t.rate;
					Call(t.owner, t.method, null);
				}
			}
			foreach (GameObject g in doomed) Kill(g, true);
			doomed.Clear();
			if (Application.pending != null)
			{
				foreach (GameObject g in objects.Where(g => !g.kept).ToList()) Kill(g, false);
				Application.loadedLevel = Array.IndexOf(levels, Application.pending);
				Application.pending = null;
				Console.WriteLine("level " + Application.loadedLevelName);
				build(Application.loadedLevelName);
				Wake();
			}
			Input.touches = new Touch[0];
		}

		static IEnumerable<Component> Live() { return objects.ToList().SelectMany(g => g.components.ToList()); }

		// Awake for the components added since the last call whose objects are in the scene.
		internal static void Wake()
		{
			List<Component> now = unwoken;
			unwoken = new List<Component>();
			foreach (Component c in now) if (objects.Contains(c.gameObject)) Call(c, "Awake", null);
		}

		static void Kill(GameObject g, bool say)
		{
			if (!objects.Remove(g)) return;
			g.destroyed = true;
			if (say) Console.WriteLine("destroyed " + g.name);
			foreach (GameObject child in g.children) Kill(child, say);
		}

		internal static void Resume(Timer t)
		{
			timers.Remove(t);
			try
			{
				if (!t.routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(t.owner, e);
				return;
			}
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			timers.Add(t);
		}

		// A script's message by name, private or public; value goes only to a method that takes one.
		internal static void Call(Component c, string message, object value)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(c, e.InnerException);
			}
		}

		// Like a console that collapses repeats: the same error again in a row is written once.
		static void Report(Component c, Exception e)
		{
			string error = e.GetType().Name + " in " + c.GetType().Name + " on " + c.gameObject.name + ": " + e.Message;
			if (error != lastError) Console.Error.WriteLine(error);
			lastError = error;
		}
	}

	public static class Application
	{
		internal static string pending;
		public static int loadedLevel;

		public static string loadedLevelName { get { return Engine.levels[loadedLevel]; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { pending = name; }
		public static void LoadLevel(int index) { pending = Engine.levels[index]; }
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The touches that the host delivers for one frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	// Ints kept in a file in the working folder, so that a later run reads what an earlier one saved.
	public static class PlayerPrefs
	{
		public const string File = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			if (!System.IO.File.Exists(File)) return new Dictionary<string, int>();
			return System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Read();
			all[key] = value;
			System.IO.File.WriteAllLines(File, all.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);

		// The registered prefab, or a blank placeholder named after the path where the art is not shipped.
		public static Object Load(string path, Type systemTypeInstance)
		{
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab)) return prefab;
			prefab = new GameObject(path.Split('/').Last());
			Engine.objects.Remove(prefab);
			return prefab;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest collider whose box the ray passes.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject g in Engine.objects)
			{
				Collider box = g.GetComponent<Collider>();
				float d = box == null ? -1 : box.Enter(ray);
				if (d < 0 || d >= best) continue;
				best = d;
				hitInfo.transform = g.transform;
			}
			return hitInfo.transform != null;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
