// Stand-in for Unity's Component and Behaviour, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject. Its name is the GameObject's name.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		/// <summary>
		/// The object's Animation; like GetComponent, adds one when there is none.
		/// </summary>
		public Animation animation
		{
			get { return gameObject.GetComponent<Animation>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Called by AddComponent once gameObject is set, before any message: the engine's own
		/// components take their starting values here.
		/// </summary>
		internal virtual void OnAdded()
		{
		}
	}

	/// <summary>
	/// A component that can be switched off. The engine loop runs only enabled behaviours of active
	/// objects.
	/// </summary>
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
				OnEnabledChanged();
			}
		}

		internal bool isRunning
		{
			get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
		}

		internal virtual void OnEnabledChanged()
		{
		}

		/// <summary>
		/// The engine's own per-frame work (animations, tweens); scripts get Update instead.
		/// </summary>
		internal virtual void Advance(float deltaTime)
		{
		}
	}
}
