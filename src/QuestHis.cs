/// <summary>
/// Pushes quest history updates from the server into the matching mission detail widget. OnUpdateId
/// looks the quest id up in the guild quest table and the challenge table and sets two flags. The
/// other handlers branch on those flags, so both stay false until it has run. Guild quests are
/// looked up in the guild panel's mission page, and other quests in the mission panel.
/// </summary>
public class QuestHis : QuestHis_Client
{
	public bool isGuildQuest;
	public bool isChallenge;

	
	public override void OnUpdateLv (uint lv)
	{
		if(!isChallenge)
		{
			MissionDetial missionDetail = null;
			if(isGuildQuest && Main.gUIManager.panelGuild != null)
			{
				missionDetail = Main.gUIManager.panelGuild.pageMission.GetMissionDetail(quest_id);
			}
			
			// Only guild mission widgets take a level, so the widget's own isGuildMission flag is
			// checked as well as the quest flag.
			if (missionDetail != null && missionDetail.isGuildMission) 
			{ 
				missionDetail.SetLv(lv);
			}
		}
	}
	
	public override void OnUpdateId (uint char_id, uint quest_id)
	{
		RTPQuestCSV info = Main.gGlobal.gCSVManager.m_rtpQuestData.GetGuildQuestInfo(quest_id);
		isGuildQuest = (info==null)?false:true;

		RTPChallengeCSV challenge = Main.gGlobal.gCSVManager.m_rtpChallengeData.GetChallenge(quest_id);
		isChallenge = (challenge == null)?false:true;
	}
	
	public override void OnUpdateState (byte state)
	{
		if(!isChallenge)
		{
			MissionDetial missionDetail = null;
			if(isGuildQuest && Main.gUIManager.panelGuild != null)
			{
				missionDetail = Main.gUIManager.panelGuild.pageMission.GetMissionDetail(quest_id);
			}
			else if(Main.gUIManager.panelMission != null)
			{
				missionDetail = Main.gUIManager.panelMission.GetMissionDetail(quest_id);
			}
			if (missionDetail != null)
			{
				if(missionDetail.isGuildMission)
				{
					missionDetail.SetCountryWarQuestProgress(state);
				}
				else
				{
					missionDetail.SetProgress(state);
				}

                // applyProgressInfo is called only when both reward timers are exactly 0f.
                if (missionDetail.rewardDelayTime == 0f && missionDetail.waitingRewardTime == 0f)
                {
                    missionDetail.applyProgressInfo();
                }
			}
		}
	}

	public override void OnUpdateLastFinishTime(uint lastFinishTime)

	{
		// Unlike the level and state handlers, this one also runs for challenge quests.
		MissionDetial missionDetail = null;
		if(isGuildQuest && Main.gUIManager.panelGuild != null)
		{
			missionDetail = Main.gUIManager.panelGuild.pageMission.GetMissionDetail(quest_id);
		}
		else if(Main.gUIManager.panelMission != null)
		{
			missionDetail = Main.gUIManager.panelMission.GetMissionDetail(quest_id);
		}
		if (missionDetail != null)
		{
			missionDetail.SetCountDownTime(lastFinishTime);
		}
	}
}
