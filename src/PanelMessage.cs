using UnityEngine;

/// <summary>
/// The message line. A message is "type|field|field..." as Player builds it (NGUI colour tags
/// inside the fields): the type picks the string-table format MSG_MESSAGE_TYPE_&lt;type&gt;.
/// </summary>
public class PanelMessage : MonoBehaviour
{
	public UILabel labelMessage;

	public void SetMessage(string message)
	{
		string[] fields = message.Split('|');
		// The whole split goes in as the format's arguments, so the formats number the fields from
		// {1}; {0} is the type itself.
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MESSAGE_TYPE_" + fields[0]);
		labelMessage.text = string.Format(format, (object[])fields);
	}
}
