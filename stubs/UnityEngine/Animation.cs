// Stand-in for Unity's Animation and AnimationState, used so the project's scripts can run outside the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Plays clips by name. No clip exists here: each is a blank placeholder, made on first use, that
	/// lasts its default length of one second; the engine loop moves its time while it plays.
	/// </summary>
	public class Animation : Behaviour
	{
		private const string DefaultClip = "default";
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(clip, out state))
				{
					state = new AnimationState(clip);
					states[clip] = state;
				}
				return state;
			}
		}

		/// <summary>
		/// Plays the object's default clip.
		/// </summary>
		public void Play()
		{
			Play(DefaultClip);
		}

		/// <summary>
		/// Stops the other clips and plays this one from its start (a clip already playing goes on).
		/// </summary>
		public void Play(string clip)
		{
			AnimationState state = this[clip];
			foreach (AnimationState other in states.Values)
			{
				if (other != state)
					other.Stop();
			}
			if (!state.playing)
			{
				state.time = 0f;
				state.playing = true;
			}
		}

		public void Stop()
		{
			foreach (AnimationState state in states.Values)
				state.Stop();
		}

		public void Stop(string clip)
		{
			this[clip].Stop();
		}

		public bool IsPlaying(string clip)
		{
			AnimationState state;
			return states.TryGetValue(clip, out state) && state.playing;
		}

		internal override void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values)
			{
				if (!state.playing)
					continue;
				state.time += deltaTime * state.speed;
				if (state.speed > 0f && state.time >= state.length)
					state.Stop();
			}
		}
	}

	/// <summary>
	/// One clip of an Animation: where it is (time), how fast it runs (speed) and how long it lasts.
	/// </summary>
	public class AnimationState
	{
		internal bool playing;

		internal AnimationState(string name)
		{
			this.name = name;
			speed = 1f;
			length = 1f;
		}

		public string name { get; private set; }
		public float time { get; set; }
		public float speed { get; set; }
		public float length { get; private set; }

		internal void Stop()
		{
			playing = false;
			time = 0f;
		}
	}
}
