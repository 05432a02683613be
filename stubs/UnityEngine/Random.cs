// Stand-in for Unity's Random, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	public static class Random
	{
		private const int FloatSteps = 1 << 24;
		private static readonly System.Random generator = new System.Random();

		/// <summary>
		/// An int from min up to but not including max (min when max is not above it).
		/// </summary>
		public static int Range(int min, int max)
		{
			return max > min ? generator.Next(min, max) : min;
		}

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			float fraction = generator.Next(0, FloatSteps + 1) / (float)FloatSteps;
			return min + fraction * (max - min);
		}
	}
}
