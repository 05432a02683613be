// Stand-in for Unity's Color, used so the project's scripts can run outside the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A colour with red, green, blue and alpha from 0 to 1.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color yellow { get { return new Color(1f, 1f, 0f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }

		public static bool operator ==(Color left, Color right)
		{
			return left.r == right.r && left.g == right.g && left.b == right.b && left.a == right.a;
		}

		public static bool operator !=(Color left, Color right)
		{
			return !(left == right);
		}

		public override bool Equals(object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(r, g, b, a);
		}
	}
}
