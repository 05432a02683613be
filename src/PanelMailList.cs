using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mailbox: one row per mail with its sender and title. A click on a row opens the mail.
/// </summary>
public class PanelMailList : MonoBehaviour
{
	public UIGrid gridMails;
	private Dictionary<uint, UILabel> mailRows = new Dictionary<uint, UILabel>();

	public void DeleteMail(uint mailID)
	{
		UILabel row;
		if (mailRows.TryGetValue(mailID, out row))
		{
			Destroy(row.gameObject);
			mailRows.Remove(mailID);
		}
	}

	/// <summary>
	/// Lists every mail the player holds.
	/// </summary>
	public void SetupMenu()
	{
		Common.DestroyChildren(gridMails.transform);
		mailRows.Clear();
		foreach (RTPMail mail in Main.gPlayer.sMailList.Values)
		{
			AddMail(mail);
		}
	}

	/// <summary>
	/// A mail already listed keeps its row, as Player keeps its first object. An empty group
	/// reaches here as null from CB_SynMailGrp.
	/// </summary>
	public void AddMail(RTPMail mail)
	{
		if (mail == null || mailRows.ContainsKey(mail.mailId))
		{
			return;
		}
		string text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MAIL_ROW"), mail.senderName, mail.title);
		UILabel row = Common.AddLabelRow(gridMails.transform, "mail" + mail.mailId, text);
		row.gameObject.AddComponent<GOButton>().onButtonClick = () => Main.gUIManager.panelMailContent.ShowMail(mail);
		mailRows.Add(mail.mailId, row);
		gridMails.Reposition();
	}
}
