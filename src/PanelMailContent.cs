using UnityEngine;

/// <summary>
/// One open mail: its sender, title and text. data is the mail shown.
/// </summary>
public class PanelMailContent : MonoBehaviour
{
	public RTPMail data;
	public UILabel labelSender;
	public UILabel labelTitle;
	public UILabel labelContent;

	/// <summary>
	/// Opens the mail, from a click on its row in the mail list.
	/// </summary>
	public void ShowMail(RTPMail mail)
	{
		data = mail;
		gameObject.SetActive(true);
		labelSender.text = mail.senderName;
		labelTitle.text = mail.title;
		labelContent.text = mail.content;
	}

	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
