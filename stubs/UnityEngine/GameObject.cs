// Stand-in for the Unity engine (not Unity): scene objects, their components and activation, with
// SendMessage and path lookup. Nothing is drawn and there is no physics.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.roots.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Calls OnEnable / OnDisable on this object and its active children as they appear or vanish.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			EngineLoop.Refresh(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			EngineLoop.Refresh(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				if (component is T found)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Depth first through this object and its children, active or not.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
			{
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls methodName, public or private, on every MonoBehaviour of an active object, with value
		/// where the method takes one argument; no receiver at all is logged as an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
					received |= EngineLoop.Call(behaviour, methodName, value);
			}
			if (!received)
				System.Console.WriteLine("Error: SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>
		/// Finds an active object by its path from a root, such as "Music/UI_buy".
		/// </summary>
		public static GameObject Find(string path)
		{
			GameObject found = EngineLoop.Find(path);
			return found != null && found.activeInHierarchy ? found : null;
		}
	}
}
