// Stand-in for Unity's MonoBehaviour, used so the project's scripts can run outside the engine.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A script. The engine finds its messages (Awake, OnEnable, Start, Update, OnDisable, OnClick)
	/// by name and runs its coroutines once a frame.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the routine up to its first yield now; the engine loop resumes it in later frames.
		/// Returns null, as Unity does, when the object is inactive.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(this, routine);
			EngineLoop.coroutines.Add(coroutine);
			coroutine.MoveNext();
			return coroutine;
		}

		/// <summary>
		/// Stops this script's coroutines started from the iterator method of that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine coroutine in EngineLoop.coroutines)
			{
				if (ReferenceEquals(coroutine.owner, this) && coroutine.methodName == methodName)
					coroutine.done = true;
			}
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine coroutine in EngineLoop.coroutines)
			{
				if (ReferenceEquals(coroutine.owner, this))
					coroutine.done = true;
			}
		}

		/// <summary>
		/// The object became active (or the script was added to an active object): Awake the first
		/// time, then OnEnable.
		/// </summary>
		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				Messages.Send(this, "Awake");
			}
			if (enabled && !destroyed)
				Messages.Send(this, "OnEnable");
		}

		/// <summary>
		/// The object became inactive: OnDisable, and its coroutines stop, as in Unity.
		/// </summary>
		internal void Deactivate()
		{
			if (awoken && enabled)
				Messages.Send(this, "OnDisable");
			StopAllCoroutines();
		}

		internal override void OnEnabledChanged()
		{
			if (awoken && !destroyed && gameObject.activeInHierarchy)
				Messages.Send(this, enabled ? "OnEnable" : "OnDisable");
		}
	}
}
