// Stand-in for the Unity engine (not Unity): components, behaviours and the old shortcuts
// (collider, animation); AudioSource plays nothing and Animation only keeps which clip plays.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				EngineLoop.Refresh(gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool live;
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield now; the frames resume it after that.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.StartCoroutine(this, routine);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		public void Play()
		{
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Component
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string playing;

		public AnimationState this[string clip]
		{
			get
			{
				// An unknown clip name gets a fresh state here, while Unity's Animation indexer
				// gives null for a clip it doesn't have.
				if (!states.ContainsKey(clip))
					states[clip] = new AnimationState();
				return states[clip];
			}
		}

		public void Play(string clip)
		{
			playing = clip;
		}

		public void Stop(string clip)
		{
			if (playing == clip)
				playing = null;
		}

		public bool IsPlaying(string clip)
		{
			return playing == clip;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : System.Attribute
	{
	}

	public class ContextMenu : System.Attribute
	{
		public readonly string menuItem;

		public ContextMenu(string itemName)
		{
			menuItem = itemName;
		}
	}
}
