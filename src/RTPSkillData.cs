using System.Collections.Generic;

/// <summary>
/// Skill table keyed by Skill_id.
/// </summary>
public class RTPSkillData
{
    private Dictionary<uint, RTPSkillCSV> m_SkillDataMap = new Dictionary<uint, RTPSkillCSV>();

    public RTPSkillData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Skill_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPSkillCSV skill = new RTPSkillCSV();
            dt.Read("Skill_id", out skill.Skill_id);
            dt.Read("Skill_Name", out skill.Skill_Name);
            dt.Read("Skill_Type", out skill.Skill_Type);
            dt.Read("Skill_Effect_Atk", out skill.Skill_Effect_Atk);
            dt.Read("Skill_Effect_Hurt", out skill.Skill_Effect_Hurt);
            dt.Read("Skill_Effect_Spark", out skill.Skill_Effect_Spark);
            dt.Read("Skill_Sound_Atk", out skill.Skill_Sound_Atk);
            dt.Read("Skill_Sound_Hurt", out skill.Skill_Sound_Hurt);
            dt.Read("Skill_functionDesc", out skill.Skill_functionDesc);
            dt.Read("Skill_actionType", out skill.Skill_actionType);
            // Add throws on a repeated Skill_id.
            m_SkillDataMap.Add(skill.Skill_id, skill);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// Returns null when the id is unknown, including the 0 of an empty skill slot.
    /// </summary>
    public RTPSkillCSV GetRTPSkillData(uint skillID)
    {
        if (m_SkillDataMap.ContainsKey(skillID))
            return m_SkillDataMap[skillID];
        return null;
    }
}
