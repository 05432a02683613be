using System;
using UnityEngine;

/// <summary>
/// One mission row, of the mission panel or of the guild's mission page: the quest's name and
/// description, its progress, level, can-do state and when it can be done again. SetQuest comes
/// first; the row keeps the quest row for the others.
/// </summary>
public class MissionDetial : MonoBehaviour
{
	public bool isGuildMission;
	/// <summary>
	/// While either is above 0 a reward is being shown, and QuestHis leaves applyProgressInfo for
	/// later.
	/// </summary>
	public float rewardDelayTime;
	public float waitingRewardTime;
	public UILabel missionName;
	public UILabel missionDescription;
	public UILabel missionProgress;
	public UILabel missionState;
	public UILabel missionLevel;
	public UILabel missionCountDown;
	/// <summary>
	/// Set by the panel that holds the row.
	/// </summary>
	public UILabel missionCanDo;
	private RTPQuestCSV quest;
	private byte progress;

	public void SetQuest(RTPQuestCSV quest)
	{
		this.quest = quest;
		missionName.text = quest.Quest_Name;
		missionDescription.text = quest.Quest_Description;
	}

	public void SetProgress(byte state)
	{
		ShowProgress("MSG_MISSION_PROGRESS", state);
	}

	public void SetCountryWarQuestProgress(byte state)
	{
		ShowProgress("MSG_GUILD_MISSION_PROGRESS", state);
	}

	public void SetLv(uint lv)
	{
		missionLevel.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MISSION_LEVEL"), lv);
	}

	/// <summary>
	/// lastFinishTime is in Unix seconds; the quest can be done again Quest_CDTime seconds later.
	/// </summary>
	public void SetCountDownTime(uint lastFinishTime)
	{
		DateTime readyTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(lastFinishTime + quest.Quest_CDTime).ToLocalTime();
		missionCountDown.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MISSION_READY_AT"), readyTime.ToString("yyyy-MM-dd HH:mm:ss"));
	}

	/// <summary>
	/// Shows whether the progress set last has reached the quest's Quest_Process steps.
	/// </summary>
	public void applyProgressInfo()
	{
		missionState.text = Main.gGlobal.gCSVManager.m_stringTableData.Get(progress >= quest.Quest_Process ? "MSG_MISSION_COMPLETE" : "MSG_MISSION_IN_PROGRESS");
	}

	/// <summary>
	/// A story chapter's reset starts its quests again from no progress.
	/// </summary>
	public void ResetStoryQuest()
	{
		SetProgress(0);
		applyProgressInfo();
	}

	private void ShowProgress(string formatKey, byte state)
	{
		progress = state;
		missionProgress.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get(formatKey), state, quest.Quest_Process);
	}
}
