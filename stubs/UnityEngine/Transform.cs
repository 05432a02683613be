// Stand-in for Unity's Transform, used so the project's scripts can run outside the engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A GameObject's place in the hierarchy: its parent, its children in order, and its local
	/// position. `foreach (Transform child in transform)` walks the children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		internal Transform()
		{
		}

		public Vector3 localPosition { get; set; }

		/// <summary>
		/// Setting it moves the GameObject under the new parent (null: to the scene root).
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (!ReferenceEquals(value, parentTransform))
					gameObject.ChangeActivity(() => SetParent(value));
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

		/// <summary>
		/// Every child becomes a root of the scene at once.
		/// </summary>
		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}

		/// <summary>
		/// The child with that name; a path such as "a/b" goes down one child per part.
		/// </summary>
		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				current = current.FindChild(part);
				if (current is null)
					return null;
			}
			return current;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		/// <summary>
		/// Takes the object out of its parent's children, or out of the scene's roots.
		/// </summary>
		internal void Detach()
		{
			if (parentTransform is null)
				EngineLoop.roots.Remove(gameObject);
			else
				parentTransform.children.Remove(this);
			parentTransform = null;
		}

		private void SetParent(Transform newParent)
		{
			Detach();
			parentTransform = newParent;
			if (newParent is null)
				EngineLoop.roots.Add(gameObject);
			else
				newParent.children.Add(this);
		}

		private Transform FindChild(string name)
		{
			foreach (Transform child in children)
			{
				if (!child.destroyed && child.name == name)
					return child;
			}
			return null;
		}
	}
}
