using UnityEngine;

/// <summary>
/// The challenge page: one row per challenge quest in the player's quest history, with its name
/// and state.
/// </summary>
public class PanelBreakFormation : MonoBehaviour
{
	public GameObject challengeList;

	public void RefreshChallengeState()
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		string format = tables.m_stringTableData.Get("MSG_CHALLENGE_STATE");
		Common.DestroyChildren(challengeList.transform);
		foreach (QuestHis history in Main.gPlayer.sQuestHisMap.Values)
		{
			// isChallenge means the challenge table has a row for the quest id.
			if (history.isChallenge)
			{
				RTPChallengeCSV challenge = tables.m_rtpChallengeData.GetChallenge(history.quest_id);
				Common.AddLabelRow(challengeList.transform, "challenge", string.Format(format, challenge.Challenge_Name, history.state));
			}
		}
	}
}
