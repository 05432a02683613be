// Stand-in for Unity's UnityEngine.Object, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// Base of everything a scene holds. As in Unity, a destroyed object compares equal to null and
	/// converts to false.
	/// </summary>
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Marks the object (and, for a GameObject, its components and children) destroyed at once.
		/// A GameObject leaves its parent or the scene at the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed)
				return;
			obj.MarkDestroyed();
			EngineLoop.pendingDestroy.Add(obj);
		}

		internal virtual void MarkDestroyed()
		{
			destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (a is null || b is null)
				return (a is null || a.destroyed) && (b is null || b.destroyed);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return !(obj is null) && !obj.destroyed;
		}

		public override bool Equals(object other)
		{
			if (other is null)
				return destroyed;
			Object obj = other as Object;
			return !(obj is null) && this == obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
