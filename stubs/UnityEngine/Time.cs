// Stand-in for Unity's Time, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// Game time in seconds; only EngineLoop.RunFrame moves it.
	/// </summary>
	public static class Time
	{
		internal static double exactTime;

		public static float time
		{
			get { return (float)exactTime; }
		}

		public static float deltaTime { get; private set; }

		internal static void Advance(float seconds)
		{
			exactTime += seconds;
			deltaTime = seconds;
		}

		internal static void Reset()
		{
			exactTime = 0;
			deltaTime = 0;
		}
	}
}
