using UnityEngine;
using Dradenia.Network;

/// <summary>
/// A country war random enemy's hit list: one row per guild that fought it, with the damage it
/// dealt and how many attacks it took.
/// </summary>
public class PanelCountryWarBossDetail : MonoBehaviour
{
	public UILabel labelUID;
	public Transform hitList;

	/// <summary>
	/// recordGroup holds RTPCountryWarRandomEnemyRecord children.
	/// </summary>
	public void SetupHitList(uint randomEnemyUID, NetGroup recordGroup)
	{
		labelUID.text = randomEnemyUID.ToString();
		Common.DestroyChildren(hitList);
		for (int i = 0; i < recordGroup.GetCount(); i++)
		{
			RTPCountryWarRandomEnemyRecord record = (RTPCountryWarRandomEnemyRecord)recordGroup.GetChild(i);
			Common.AddLabelRow(hitList, "hit", string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COUNTRYWAR_BOSS_HIT_ROW"),
				record.guildName, record.damageOutput, record.attackCount));
		}
	}
}
