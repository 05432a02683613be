using UnityEngine;

/// <summary>
/// The waiting panel shown while a request is out. It hides itself once its seconds are up, in
/// case no reply hides it first.
/// </summary>
public class PanelWait : MonoBehaviour
{
	public UILabel labelMessage;
	private float hideTime;

	public void Show(float seconds, string message)
	{
		hideTime = Time.time + seconds;
		gameObject.SetActive(true);
		labelMessage.text = message;
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	void Update()
	{
		if (Time.time >= hideTime)
		{
			Hide();
		}
	}
}
