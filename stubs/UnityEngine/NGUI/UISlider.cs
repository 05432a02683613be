// Stand-in for NGUI's UISlider, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// A bar filled from 0 (empty) to 1 (full).
/// </summary>
public class UISlider : MonoBehaviour
{
	private float value;

	public float sliderValue
	{
		get { return value; }
		set { this.value = Mathf.Clamp01(value); }
	}
}
