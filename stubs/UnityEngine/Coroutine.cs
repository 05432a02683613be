// Stand-in for Unity's Coroutine and WaitForSeconds, used so the project's scripts can run outside the engine.
using System;
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A running coroutine. Yielding one waits until it has finished.
	/// </summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		private readonly int startFrame;
		private object waitingFor;
		private double resumeTime;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
			startFrame = EngineLoop.frameCount;
		}

		/// <summary>
		/// The iterator method it runs: the compiler names the iterator type "&lt;Method&gt;d__12".
		/// </summary>
		internal string methodName
		{
			get
			{
				string typeName = routine.GetType().Name;
				int open = typeName.IndexOf('<');
				int close = typeName.IndexOf('>');
				return open >= 0 && close > open ? typeName.Substring(open + 1, close - open - 1) : typeName;
			}
		}

		/// <summary>
		/// Called once a frame by the engine loop: resumes the routine when what it yielded is over.
		/// A routine started in this frame waits for the next.
		/// </summary>
		internal void Step()
		{
			if (done || startFrame == EngineLoop.frameCount)
				return;
			if (owner.destroyed)
			{
				done = true;
				return;
			}
			if (waitingFor is WaitForSeconds && Time.exactTime + 1e-6 < resumeTime)
				return;
			Coroutine inner = waitingFor as Coroutine;
			if (!(inner is null) && !inner.done)
				return;
			MoveNext();
		}

		internal void MoveNext()
		{
			try
			{
				if (!routine.MoveNext())
				{
					done = true;
					return;
				}
			}
			catch (Exception e)
			{
				done = true;
				Debug.LogException(e);
				return;
			}
			waitingFor = routine.Current;
			WaitForSeconds wait = waitingFor as WaitForSeconds;
			if (!(wait is null))
				resumeTime = Time.exactTime + wait.seconds;
			else if (waitingFor is IEnumerator nested)
				waitingFor = owner.StartCoroutine(nested);
		}
	}

	/// <summary>
	/// Yielded by a coroutine to wait that many seconds of game time.
	/// </summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
