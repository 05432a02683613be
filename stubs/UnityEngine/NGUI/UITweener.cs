// Stand-in for NGUI's UITweener, TweenPosition and TweenAlpha, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// Moves a value from `from` to `to` over `duration` seconds. While enabled, the engine loop
/// advances it each frame; at the end it switches itself off.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	private float factor;
	private bool forward = true;

	/// <summary>
	/// Puts the tween back to its start (its end when it last played backwards).
	/// </summary>
	public void Reset()
	{
		factor = forward ? 0f : 1f;
		Sample(factor);
	}

	/// <summary>
	/// Switches the tween on and plays it towards `to` (forward) or back towards `from`.
	/// </summary>
	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
	}

	internal override void Advance(float deltaTime)
	{
		float step = duration > 0f ? deltaTime / duration : 1f;
		factor = Mathf.Clamp01(factor + (forward ? step : -step));
		Sample(factor);
		if (forward ? factor >= 1f : factor <= 0f)
			enabled = false;
	}

	/// <summary>
	/// Applies the value at that point of the tween (0: from, 1: to).
	/// </summary>
	internal abstract void Sample(float at);
}

/// <summary>
/// Tweens the object's local position. It starts with from and to at the object's position when it
/// is added.
/// </summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	internal override void OnAdded()
	{
		from = transform.localPosition;
		to = from;
	}

	internal override void Sample(float at)
	{
		transform.localPosition = new Vector3(from.x + (to.x - from.x) * at, from.y + (to.y - from.y) * at, from.z + (to.z - from.z) * at);
	}
}

/// <summary>
/// Tweens the alpha of the object's widget, or else of its panel. It starts with from and to at the
/// current alpha.
/// </summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	internal override void OnAdded()
	{
		UIWidget widget = gameObject.FindComponent(typeof(UIWidget)) as UIWidget;
		UIPanel panel = gameObject.FindComponent(typeof(UIPanel)) as UIPanel;
		from = !(widget is null) ? widget.color.a : !(panel is null) ? panel.alpha : 1f;
		to = from;
	}

	internal override void Sample(float at)
	{
		float alpha = from + (to - from) * at;
		UIWidget widget = gameObject.FindComponent(typeof(UIWidget)) as UIWidget;
		UIPanel panel = gameObject.FindComponent(typeof(UIPanel)) as UIPanel;
		if (!(widget is null))
			widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, alpha);
		else if (!(panel is null))
			panel.alpha = alpha;
	}
}
