using UnityEngine;

/// <summary>
/// The result of a PK battle: won or lost, against whom, what it brought, and the fight-again
/// button when the server allows another fight.
/// </summary>
public class PanelPKResult : MonoBehaviour
{
	public UILabel labelBattleType;
	public UILabel labelResult;
	public UILabel labelMoneyChange;
	public UILabel labelEnemyName;
	public UILabel labelRewardItem;
	public UILabel labelRenown;
	public UILabel labelExp;
	public GameObject buttonFightAgainGO;

	public void SetupResult(byte iBattleType, bool bIsWin, uint iMoneyChange, string strEnemyName, uint iRewardItemID, uint renown, uint exp, bool canFightAgain)
	{
		labelBattleType.text = iBattleType.ToString();
		labelResult.text = Main.gGlobal.gCSVManager.m_stringTableData.Get(bIsWin ? "MSG_PK_RESULT_WIN" : "MSG_PK_RESULT_LOSE");
		labelMoneyChange.text = iMoneyChange.ToString();
		labelEnemyName.text = strEnemyName;
		// An id of 0 (no reward item) has no row and shows nothing.
		RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(iRewardItemID);
		labelRewardItem.text = item != null ? item.Name : string.Empty;
		labelRenown.text = renown.ToString();
		labelExp.text = exp.ToString();
		buttonFightAgainGO.SetActive(canFightAgain);
	}

	public void ShowPanel()
	{
		gameObject.SetActive(true);
	}
}
