using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The helpers the player may call against a boss, one row each (name and character), and the
/// general skill that comes with the help.
/// </summary>
public class PanelBossHelp : MonoBehaviour
{
	public UILabel labelGeneralSkill;
	public Transform helperList;

	/// <summary>
	/// The three lists run in parallel, one index per helper.
	/// </summary>
	public void SetupHelpList(List<uint> helperIDVec, List<string> helperNameVec, List<uint> helperCharacterIDVec, uint iGeneralSkill)
	{
		Common.DestroyChildren(helperList);
		for (int i = 0; i < helperIDVec.Count; i++)
		{
			Common.AddLabelRow(helperList, "helper", string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_HELPER_ROW"),
				helperNameVec[i], BattleScene.PartnerName(helperCharacterIDVec[i]), helperIDVec[i]));
		}
		RTPSkillCSV skill = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(iGeneralSkill);
		labelGeneralSkill.text = skill != null ? skill.Skill_Name : iGeneralSkill.ToString();
	}
}
