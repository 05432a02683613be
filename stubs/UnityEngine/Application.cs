// Stand-in for Unity's Application, used so the project's scripts can run outside the engine.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		public static bool isPlaying
		{
			get { return true; }
		}

		/// <summary>
		/// The scenes are not written: loading one adds an empty root object named after it.
		/// </summary>
		public static void LoadLevelAdditive(string name)
		{
			new GameObject(name);
			loadedLevelName = name;
			Console.Error.WriteLine("Application: loaded level " + name);
		}

		internal static void Reset()
		{
			loadedLevelName = null;
		}
	}
}
