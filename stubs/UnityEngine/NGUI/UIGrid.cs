// Stand-in for NGUI's UIGrid, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// Lays its children out in cells, in child order: left to right, a new line of cells every
/// maxPerLine children (0: all on one line).
/// </summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;

	public void Reposition()
	{
		int perLine = maxPerLine > 0 ? maxPerLine : int.MaxValue;
		int index = 0;
		foreach (Transform child in transform)
		{
			child.localPosition = new Vector3(cellWidth * (index % perLine), -cellHeight * (index / perLine), 0f);
			index++;
		}
	}
}
