using System;
using UnityEngine;

/// <summary>
/// The message box. A click closes it and runs the confirm action it was shown with.
/// </summary>
public class PanelPopUpBox : MonoBehaviour
{
	public UILabel labelMessage;
	/// <summary>
	/// The PopupMessageReason the box was shown for.
	/// </summary>
	public int reason;
	private Action onConfirm;

	public void Show(string message, int reason, Action onConfirm)
	{
		this.reason = reason;
		this.onConfirm = onConfirm;
		gameObject.SetActive(true);
		labelMessage.text = message;
	}

	void OnClick()
	{
		gameObject.SetActive(false);
		Action confirm = onConfirm;
		onConfirm = null;
		if (confirm != null)
		{
			confirm();
		}
	}
}
