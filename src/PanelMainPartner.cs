using UnityEngine;

/// <summary>
/// The teams: one row per team formation (a click on a row shows the team on the formation panel),
/// and whether the defence team is enabled.
/// </summary>
public class PanelMainPartner : MonoBehaviour
{
	public UIGrid gridTeams;
	public UILabel labelDefendTeam;

	void Awake()
	{
		RTPAccount.gameEventEnableDefendTeamUpdated += RefreshDefendTeam;
	}

	public void RefreshMenu()
	{
		Common.DestroyChildren(gridTeams.transform);
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_TEAM_ROW");
		foreach (RTPTeamFormation team in Main.gPlayer.sTeamFormationMap.Values)
		{
			UILabel row = Common.AddLabelRow(gridTeams.transform, "team" + team.teamNo, string.Format(format, team.teamNo, team.formationID));
			row.gameObject.AddComponent<GOButton>().onButtonClick = () => Main.gUIManager.panelFormation.ShowTeam(team);
		}
		gridTeams.Reposition();
	}

	private void RefreshDefendTeam()
	{
		string key = Main.gPlayer.gAccount.enableDefendTeam != 0 ? "MSG_DEFEND_TEAM_ON" : "MSG_DEFEND_TEAM_OFF";
		labelDefendTeam.text = Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
	}
}
