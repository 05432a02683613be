using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild panel's mission page: one MissionDetial row per guild quest the server offers.
/// QuestHis finds a quest's row here to show its progress.
/// </summary>
public class PageMission : MonoBehaviour
{
	/// <summary>
	/// The quest asked for and not yet answered; 0 when none.
	/// </summary>
	public uint curMissionID;
	public Transform missionList;

	private Dictionary<uint, MissionDetial> missionRows = new Dictionary<uint, MissionDetial>();

	/// <summary>
	/// Null when the quest has no row on the page.
	/// </summary>
	public MissionDetial GetMissionDetail(uint questID)
	{
		MissionDetial row = null;
		missionRows.TryGetValue(questID, out row);
		return row;
	}

	public void SetupList(List<uint> questIDs)
	{
		Common.DestroyChildren(missionList);
		missionRows.Clear();
		foreach (uint questID in questIDs)
		{
			GameObject rowGO = new GameObject("guildMission");
			rowGO.transform.parent = missionList;
			MissionDetial row = rowGO.AddComponent<MissionDetial>();
			row.isGuildMission = true;
			row.SetQuest(Main.gGlobal.gCSVManager.m_rtpQuestData.GetGuildQuestInfo(questID));
			missionRows[questID] = row;
		}
	}
}
