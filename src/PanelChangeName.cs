using UnityEngine;

/// <summary>
/// The choice of the first partner and of the name: one row per partner the server offers, and a
/// hint for the state the menu is in (choosing, or confirming the choice SelectThisChar made).
/// </summary>
public class PanelChangeName : MonoBehaviour
{
	public enum ENU_MENU_STATE { SELECT, COMFIRM }
	public byte menuState;
	public GameObject panelChangeNamePopUp;
	public GameObject panelSelectConfirm;
	public UIDragObject objectDrag;
	public GameObject arrowLeftGO;
	public GameObject arrowRightGO;
	public GameObject partnerList;
	public UILabel labelHint;
	private byte shownState;

	/// <summary>
	/// One row per partner id of Main.gGlobal.partnerList, with the partner's name.
	/// </summary>
	public void InitPartnerInfo()
	{
		Common.DestroyChildren(partnerList.transform);
		foreach (uint partnerID in Main.gGlobal.partnerList)
		{
			RTPPartnerCSV partner = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(partnerID);
			Common.AddLabelRow(partnerList.transform, "selectPartner", partner.Char_Name);
		}
	}

	/// <summary>
	/// Back to choosing: the confirmation and the name popup closed, dragging and arrows on.
	/// </summary>
	public void InitMenu()
	{
		menuState = (byte)ENU_MENU_STATE.SELECT;
		panelSelectConfirm.SetActive(false);
		panelChangeNamePopUp.SetActive(false);
		objectDrag.enabled = true;
		arrowLeftGO.SetActive(true);
		arrowRightGO.SetActive(true);
		ShowHint();
	}

	/// <summary>
	/// SelectThisChar sets menuState itself, so the hint follows the state from frame to frame.
	/// </summary>
	void Update()
	{
		if (menuState != shownState)
		{
			ShowHint();
		}
	}

	private void ShowHint()
	{
		shownState = menuState;
		bool confirming = menuState == (byte)ENU_MENU_STATE.COMFIRM;
		labelHint.text = Main.gGlobal.gCSVManager.m_stringTableData.Get(confirming ? "MSG_CHANGE_NAME_CONFIRM" : "MSG_CHANGE_NAME_SELECT");
	}
}
