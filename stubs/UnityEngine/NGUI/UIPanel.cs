// Stand-in for NGUI's UIPanel, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// A UI area: what shows through its clip rectangle (centre x, y and size z, w), at its alpha.
/// </summary>
public class UIPanel : MonoBehaviour
{
	public UIPanel()
	{
		alpha = 1f;
	}

	public Vector4 clipRange { get; set; }
	public float alpha { get; set; }
}
