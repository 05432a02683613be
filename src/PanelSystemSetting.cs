using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The system settings page; here the reply to turning a guest account into a registered one,
/// coded as the reply to creating an account (CommonEnum.CreateAccountResultEnum).
/// </summary>
public class PanelSystemSetting : MonoBehaviour
{
	public void ConvertAccountCB(byte result)
	{
		string key = "MSG_CONVERT_ACCOUNT_FAIL";
		if (result == (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_SUCCESS)
		{
			key = "MSG_CONVERT_ACCOUNT_SUCCESS";
		}
		else if (result == (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_LOGINNAME_ALREADY_EXISTS)
		{
			key = "MSG_REGISTER_MESSAGE_3";
		}
		Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(key), (int)PopupMessageReason.NONE, null);
	}
}
