// Stand-in for Unity's BoxCollider, used so the project's scripts can run outside the engine.
namespace UnityEngine
{
	/// <summary>
	/// The box that catches touches; switching it off makes its object unclickable.
	/// </summary>
	public class BoxCollider : Component
	{
		public BoxCollider()
		{
			enabled = true;
		}

		public bool enabled { get; set; }
	}
}
