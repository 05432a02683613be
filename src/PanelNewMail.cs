using UnityEngine;

/// <summary>
/// The form for writing a mail. It closes once the server reports the mail sent.
/// </summary>
public class PanelNewMail : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
