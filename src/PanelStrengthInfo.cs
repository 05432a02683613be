using UnityEngine;

/// <summary>
/// A partner's strength page; here the reply to adding an extra attribute, 0 being success.
/// </summary>
public class PanelStrengthInfo : MonoBehaviour
{
	public void AddExtraAttributeCallBack(byte result)
	{
		string key = result == 0 ? "MSG_EXTRA_ATTRIBUTE_SUCCESS" : "MSG_EXTRA_ATTRIBUTE_FAIL";
		Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(key), (int)PopupMessageReason.NONE, null);
	}
}
