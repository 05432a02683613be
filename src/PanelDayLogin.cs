using UnityEngine;

/// <summary>
/// Today's login reward: its id in the login reward table and the partner or item card it brings.
/// </summary>
public class PanelDayLogin : MonoBehaviour
{
	public UILabel labelRewardID;
	public UILabel labelRewardPartner;
	public UILabel labelRewardItem;

	public void SetData(ushort rewardID, uint rewardPartnerID, uint rewardItemID)
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		labelRewardID.text = string.Format(tables.m_stringTableData.Get("MSG_DAY_LOGIN_REWARD"), rewardID);
		// An id of 0 (no such card) has no row and shows nothing.
		RTPPartnerCSV partner = tables.m_rtpPartnerData.GetRTPPartnerData(rewardPartnerID);
		labelRewardPartner.text = partner != null ? partner.Char_Name : string.Empty;
		RTPItemCSV item = tables.m_rtpItemData.GetRTPItemData(rewardItemID);
		labelRewardItem.text = item != null ? item.Name : string.Empty;
	}
}
