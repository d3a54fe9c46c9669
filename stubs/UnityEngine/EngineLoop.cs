// Stand-in for the Unity engine (not Unity): the host's side of it. The host builds the scene,
// Load wakes it, Step runs one frame (Start, Update, LateUpdate, then coroutines), Press queues a
// key for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
			public int frame;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static bool loaded;
		private static int frame;

		/// <summary>
		/// Set by Application.Quit; the host ends when it sees it.
		/// </summary>
		public static bool quit { get; internal set; }

		/// <summary>
		/// Drops the scene and its coroutines and sets time back, for a new scene.
		/// </summary>
		public static void Reset()
		{
			roots.Clear();
			routines.Clear();
			keysPressed.Clear();
			loaded = false;
			quit = false;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
		}

		/// <summary>
		/// Wakes the scene the host built: Awake on every active object, then OnEnable.
		/// </summary>
		public static void Load()
		{
			loaded = true;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.gameObject.activeInHierarchy)
					Wake(behaviour);
			}
			foreach (GameObject root in roots.ToArray())
				Refresh(root);
		}

		public static void Press(KeyCode key)
		{
			keysPressed.Add(key);
		}

		public static void Step(float seconds)
		{
			frame++;
			keysDown.Clear();
			keysDown.UnionWith(keysPressed);
			keysPressed.Clear();
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> live = Behaviours().FindAll(b => b.live);
			foreach (MonoBehaviour behaviour in live)
			{
				if (behaviour.live && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (string message in new[] { "Update", "LateUpdate" })
			{
				foreach (MonoBehaviour behaviour in live)
				{
					if (behaviour.live)
						Call(behaviour, message, null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame == frame || !routines.Contains(routine))
					continue;
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 1e-4f)
					Advance(routine);
			}
		}

		/// <summary>
		/// Finds an object by its path from a root, active or not.
		/// </summary>
		public static GameObject Find(string path)
		{
			List<GameObject> level = roots;
			GameObject found = null;
			foreach (string part in path.Split('/'))
			{
				found = level.Find(go => go.name == part);
				if (found == null)
					return null;
				level = new List<GameObject>();
				for (int i = 0; i < found.transform.childCount; i++)
					level.Add(found.transform.GetChild(i).gameObject);
			}
			return found;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps, frame = frame };
			routines.Add(routine);
			Advance(routine);
		}

		private static void Advance(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wait = wait != null ? wait.seconds : 0;
		}

		/// <summary>
		/// Brings the object's behaviours and its children's in line with their activity: Awake the
		/// first time, then OnEnable or OnDisable; an inactive object's coroutines stop.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			if (!loaded)
				return;
			foreach (Component component in go.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null)
					continue;
				if (go.activeInHierarchy)
					Wake(behaviour);
				bool live = go.activeInHierarchy && behaviour.enabled;
				if (live == behaviour.live)
					continue;
				behaviour.live = live;
				Call(behaviour, live ? "OnEnable" : "OnDisable", null);
			}
			if (!go.activeInHierarchy)
				routines.RemoveAll(r => r.owner.gameObject == go);
			for (int i = 0; i < go.transform.childCount; i++)
				Refresh(go.transform.GetChild(i).gameObject);
		}

		private static void Wake(MonoBehaviour behaviour)
		{
			if (behaviour.awoken)
				return;
			behaviour.awoken = true;
			Call(behaviour, "Awake", null);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray())
				Collect(root, all);
			return all;
		}

		private static void Collect(GameObject go, List<MonoBehaviour> all)
		{
			foreach (Component component in go.components)
			{
				if (component is MonoBehaviour behaviour)
					all.Add(behaviour);
			}
			for (int i = 0; i < go.transform.childCount; i++)
				Collect(go.transform.GetChild(i).gameObject, all);
		}

		/// <summary>
		/// Calls the behaviour's method of that name, public or private, with value where it takes an
		/// argument; false when it has none.
		/// </summary>
		internal static bool Call(MonoBehaviour behaviour, string name, object value)
		{
			Type type = behaviour.GetType();
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == name && candidate.GetParameters().Length <= 1)
						{
							method = candidate;
							break;
						}
					}
				}
				methods[key] = method;
			}
			if (method == null)
				return false;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow,
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// True in the frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return EngineLoop.keysDown.Contains(key);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			EngineLoop.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
