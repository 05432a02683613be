// Stand-in for NGUI's UISlider, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// A bar filled from 0 (empty) to 1 (full).
/// </summary>
public class UISlider : MonoBehaviour
{
	private float fill;

	public float sliderValue
	{
		get { return fill; }
		set { fill = Mathf.Clamp01(value); }
	}
}
