// Stand-in for Unity's Resources, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// No art or sound exists here: an AudioClip or Texture2D loads as a blank placeholder named after
	/// its path, an untyped Load gives a plain Object so named, and any other type is missing (null).
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			Object asset = null;
			if (typeof(T) == typeof(AudioClip))
				asset = new AudioClip();
			else if (typeof(T) == typeof(Texture2D))
				asset = new Texture2D(1, 1);
			else if (typeof(T) == typeof(Object))
				asset = new Object();
			if (!(asset is null))
				asset.name = path;
			return (T)asset;
		}
	}
}
