using UnityEngine;

/// <summary>
/// The prediction shown before a PK fight: the target's nickname and level and the chance to win.
/// </summary>
public class PanelPKpredict : MonoBehaviour
{
	public UILabel labelNickName;
	public UILabel labelLevel;
	public UILabel labelWinRate;

	public void SetupPanel(RTPPreFightResult result)
	{
		labelNickName.text = result.nickName;
		labelLevel.text = result.LV.ToString();
		labelWinRate.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_PREDICT_WIN_RATE"), result.winRate);
	}

	public void ShowPanel()
	{
		gameObject.SetActive(true);
	}
}
