// Part of the Unity stand-in (no Unity counterpart: Unity runs its own loop), used so the project's scripts can run outside the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The frames Unity would run. The host example and the tests call RunFrame; Reset empties the
	/// scene between tests. All scene objects are created and used on the thread that runs frames.
	/// </summary>
	public static class EngineLoop
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static int frameCount;

		/// <summary>
		/// One frame: advances Time; sends Start (once) and then Update to every enabled script of an
		/// active object, in the order they were added (scripts added during the frame start in the
		/// next one); resumes coroutines; advances animations and tweens; then removes what was
		/// destroyed.
		/// </summary>
		public static void RunFrame(float deltaTime = 1f / 30)
		{
			frameCount++;
			Time.Advance(deltaTime);
			Behaviour[] present = behaviours.ToArray();
			foreach (Behaviour behaviour in present)
			{
				MonoBehaviour script = behaviour as MonoBehaviour;
				if (!(script is null) && !script.started && script.isRunning)
				{
					script.started = true;
					Messages.Send(script, "Start");
				}
			}
			foreach (Behaviour behaviour in present)
			{
				MonoBehaviour script = behaviour as MonoBehaviour;
				if (!(script is null) && script.started && script.isRunning)
					Messages.Send(script, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
				coroutine.Step();
			foreach (Behaviour behaviour in present)
			{
				if (behaviour.isRunning)
					behaviour.Advance(deltaTime);
			}
			RemoveDestroyed();
		}

		/// <summary>
		/// Destroys the whole scene and forgets coroutines, pending work and time.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject root in roots)
				root.MarkDestroyed();
			roots.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			frameCount = 0;
			Time.Reset();
			Application.Reset();
		}

		private static void RemoveDestroyed()
		{
			foreach (Object obj in pendingDestroy)
			{
				GameObject go = obj as GameObject;
				Component component = obj as Component;
				if (!(go is null))
					go.transform.Detach();
				else if (!(component is null))
					component.gameObject.RemoveComponent(component);
			}
			pendingDestroy.Clear();
			behaviours.RemoveAll(behaviour => behaviour.destroyed);
			coroutines.RemoveAll(coroutine => coroutine.done || coroutine.owner.destroyed);
		}
	}
}
