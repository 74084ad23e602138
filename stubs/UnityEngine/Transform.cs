// Plain stand-in for the Unity engine (not Unity): a transform keeps its own world pose (children do
// not follow their parent's moves) and its children in order.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>The same as rotation: no parent's rotation is composed in.</summary>
		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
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

		/// <summary>Turns by Euler angles about the object's own axes.</summary>
		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 point)
		{
			if ((point - position).magnitude > 0) rotation = Quaternion.LookRotation(point - position, Vector3.up);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
