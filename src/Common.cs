using UnityEngine;

public class Common
{
	/// <summary>
	/// Destroys every child object of parent; Unity removes them at the end of the frame.
	/// </summary>
	public static void DestroyChildren(Transform parent)
	{
		foreach (Transform child in parent)
		{
			Object.Destroy(child.gameObject);
		}
	}
}
