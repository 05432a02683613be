// Stand-in for Unity's Texture2D, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder picture: no art exists here.
	/// </summary>
	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; private set; }
		public int height { get; private set; }
	}
}
