// Stand-in for Unity's Mathf, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// Min, max, clamp and absolute value helpers.
	/// </summary>
	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return a < b ? a : b;
		}

		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}

		public static int Max(int a, int b)
		{
			return a > b ? a : b;
		}

		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01(float value)
		{
			return Clamp(value, 0f, 1f);
		}

		/// <summary>
		/// int.MinValue stays negative here, while Unity's Abs throws.
		/// </summary>
		public static int Abs(int value)
		{
			return value < 0 ? -value : value;
		}

		public static float Abs(float value)
		{
			return value < 0 ? -value : value;
		}
	}
}
