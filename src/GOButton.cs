using UnityEngine;

/// <summary>
/// A button that calls the handler its owner hooks, instead of a message to a fixed object.
/// </summary>
public class GOButton : MonoBehaviour
{
	public delegate void OnButtonClick();
	public OnButtonClick onButtonClick;

	void OnClick()
	{
		if (onButtonClick != null)
		{
			onButtonClick();
		}
	}
}
