using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's missions: one MissionDetial row per quest of each chapter the player holds, made
/// as the chapters arrive and started from the quest history; one row per chapter with its status;
/// the activation time of a chapter; the outcome of the mission being done.
/// </summary>
public class PanelMission : MonoBehaviour
{
	/// <summary>
	/// The mission being done, 0 when none.
	/// </summary>
	public uint curMissionID;
	public GameObject missionList;
	public GameObject chapterList;
	public UILabel labelMissionState;
	public UILabel labelChapterActivateTime;
	public UILabel labelRewardExp;
	public UILabel labelRewardBoundsExp;
	public UILabel labelRewardMoney;
	public UILabel labelRewardBoundsMoney;
	public UILabel labelRewardPartner;
	public UILabel labelRewardItem;
	public UILabel labelRewardBonus;
	private Dictionary<uint, MissionDetial> missionMap = new Dictionary<uint, MissionDetial>();
	private Dictionary<uint, UILabel> chapterMap = new Dictionary<uint, UILabel>();

	/// <summary>
	/// Adds the rows the chapters held are missing, then marks every row: it can be done once each
	/// quest it requires first (Quest_PreQuest) has a history entry.
	/// </summary>
	public void RefreshCanDoButton()
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		foreach (RTPChapter chapter in Main.gPlayer.sRTPChapterMap.Values)
		{
			foreach (RTPQuestCSV quest in tables.m_rtpQuestData.GetQuestInfoList(chapter.chapter_id))
			{
				MissionDetial row;
				if (!missionMap.TryGetValue(quest.Quest_Id, out row))
				{
					GameObject rowGO = new GameObject("mission" + quest.Quest_Id);
					rowGO.transform.parent = missionList.transform;
					row = rowGO.AddComponent<MissionDetial>();
					row.SetQuest(quest);
					QuestHis history = Main.gPlayer.GetQuestInfo(quest.Quest_Id);
					row.SetProgress(history != null ? history.state : (byte)0);
					row.applyProgressInfo();
					missionMap.Add(quest.Quest_Id, row);
				}
				bool canDo = quest.Quest_PreQuest.TrueForAll(id => Main.gPlayer.GetQuestInfo(id) != null);
				row.missionCanDo.text = tables.m_stringTableData.Get(canDo ? "MSG_MISSION_CAN_DO" : "MSG_MISSION_LOCKED");
			}
		}
	}

	/// <summary>
	/// Null while the quest has no row.
	/// </summary>
	public MissionDetial GetMissionDetail(uint questID)
	{
		MissionDetial row = null;
		missionMap.TryGetValue(questID, out row);
		return row;
	}

	public void MissionCancel()
	{
		curMissionID = 0;
		labelMissionState.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MISSION_CANCEL");
	}

	/// <summary>
	/// reward_type is a RewardBonusType, each with its own text.
	/// </summary>
	public void MissionRewardReceived(uint exp, uint bonusExp, uint money, uint bonusMoney, uint partner_id, uint item_id, byte reward_type)
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		labelRewardExp.text = exp.ToString();
		labelRewardBoundsExp.text = bonusExp.ToString();
		labelRewardMoney.text = money.ToString();
		labelRewardBoundsMoney.text = bonusMoney.ToString();
		// An id of 0 (no card) has no row and shows nothing.
		RTPPartnerCSV partner = tables.m_rtpPartnerData.GetRTPPartnerData(partner_id);
		labelRewardPartner.text = partner != null ? partner.Char_Name : string.Empty;
		RTPItemCSV item = tables.m_rtpItemData.GetRTPItemData(item_id);
		labelRewardItem.text = item != null ? item.Name : string.Empty;
		labelRewardBonus.text = tables.m_stringTableData.Get("MSG_REWARD_BONUS_" + reward_type);
	}

	public void UpdateChapterStatus(uint chapterID, byte hasFinished)
	{
		UILabel row;
		if (!chapterMap.TryGetValue(chapterID, out row))
		{
			row = Common.AddLabelRow(chapterList.transform, "chapter" + chapterID, string.Empty);
			chapterMap.Add(chapterID, row);
		}
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get(hasFinished != 0 ? "MSG_MISSION_CHAPTER_FINISHED" : "MSG_MISSION_CHAPTER_OPEN");
		row.text = string.Format(format, chapterID);
	}

	/// <summary>
	/// firstActivateTime is in Unix seconds; a story chapter's resets count from it.
	/// </summary>
	public void SetChapterResetTime(uint firstActivateTime, uint chapterID)
	{
		DateTime activateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(firstActivateTime).ToLocalTime();
		labelChapterActivateTime.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MISSION_CHAPTER_ACTIVATED"),
														chapterID, activateTime.ToString("yyyy-MM-dd HH:mm:ss"));
	}
}
