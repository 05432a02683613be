// Stand-in for Unity's Debug, used so the project's scripts can run outside the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// The log goes to standard error, so that standard output stays the game's screen.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(Text(message));
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("Warning: " + Text(message));
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + Text(message));
		}

		internal static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}

		private static string Text(object message)
		{
			return message is null ? "Null" : message.ToString();
		}
	}
}
