// Stand-in for Unity's AudioClip and AudioSource, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder clip: no sound exists here. It lasts its default length of one second.
	/// </summary>
	public class AudioClip : Object
	{
		internal AudioClip()
		{
		}

		public float length
		{
			get { return 1f; }
		}
	}

	/// <summary>
	/// Plays clips; every clip here is blank, so nothing is heard.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioSource()
		{
			volume = 1f;
		}

		public AudioClip clip { get; set; }
		public float volume { get; set; }

		public void Play()
		{
			// The clip is blank: there is nothing to hear.
		}

		public void PlayOneShot(AudioClip clip)
		{
			// The clip is blank: there is nothing to hear.
		}
	}
}
