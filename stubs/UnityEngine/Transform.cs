// Stand-in for the Unity engine (not Unity): the transform tree with local and world position and
// rotation; scale is kept but does not enter world positions.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					EngineLoop.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					EngineLoop.roots.Add(gameObject);
				EngineLoop.Refresh(gameObject);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		/// <summary>
		/// Turns by angle radians around an axis given in local space.
		/// </summary>
		public void RotateAroundLocal(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle * 57.29578f, axis);
		}

		/// <summary>
		/// Turns the forward axis (z) toward a world point, keeping the world's up.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - position;
			if (dir.magnitude < 1e-6f)
				return;
			dir = dir / dir.magnitude;
			float yaw = (float)System.Math.Atan2(dir.x, dir.z) * 57.29578f;
			float pitch = -(float)System.Math.Asin(dir.y) * 57.29578f;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}
	}
}
