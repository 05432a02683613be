using UnityEngine;

/// <summary>
/// One card group of the album: its id, how many of its cards are collected, and the count at
/// which its last reward was taken.
/// </summary>
public class albumShot : MonoBehaviour
{
	public UILabel labelGroup;
	public UILabel labelCount;
	public UILabel labelLastRewardCount;

	public void SetData(RTPCardListReward reward)
	{
		StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
		labelGroup.text = string.Format(strings.Get("MSG_ALBUM_GROUP"), reward.cardGroup_id);
		labelCount.text = string.Format(strings.Get("MSG_ALBUM_COUNT"), reward.count);
		labelLastRewardCount.text = string.Format(strings.Get("MSG_ALBUM_LAST_REWARD"), reward.lastRewardCount);
	}
}
