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

	/// <summary>
	/// Adds one row under parent (a list or grid): a child object holding a label with text.
	/// </summary>
	public static UILabel AddLabelRow(Transform parent, string name, string text)
	{
		GameObject row = new GameObject(name);
		row.transform.parent = parent;
		UILabel label = row.AddComponent<UILabel>();
		label.text = text;
		return label;
	}
}
