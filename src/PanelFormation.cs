using UnityEngine;

/// <summary>
/// One team formation: its team number, formation and the partner in each of its five slots.
/// CB_SetAsMainTeam reports that the team shown became the main team.
/// </summary>
public class PanelFormation : MonoBehaviour
{
	public UILabel labelTeamNo;
	public UILabel labelFormationID;
	public UIGrid gridSlots;
	public UILabel labelMainTeam;
	private byte teamNo;

	/// <summary>
	/// Shows a team, from a click on its row in the team list.
	/// </summary>
	public void ShowTeam(RTPTeamFormation team)
	{
		teamNo = team.teamNo;
		labelTeamNo.text = team.teamNo.ToString();
		labelFormationID.text = team.formationID.ToString();
		Common.DestroyChildren(gridSlots.transform);
		uint[] partnerUIDs = { team.partnerUID1, team.partnerUID2, team.partnerUID3, team.partnerUID4, team.partnerUID5 };
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_FORMATION_SLOT");
		for (int i = 0; i < partnerUIDs.Length; i++)
		{
			Common.AddLabelRow(gridSlots.transform, "slot" + (i + 1), string.Format(format, i + 1, partnerUIDs[i]));
		}
		gridSlots.Reposition();
	}

	public void CB_SetAsMainTeam()
	{
		labelMainTeam.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_FORMATION_MAIN_TEAM"), teamNo);
	}
}
