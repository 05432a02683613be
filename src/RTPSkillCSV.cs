/*
 * A skill row: id, name, type byte, attack, hurt and spark effect names, attack and hurt sounds, a
 * function description and an action type.
 */
using UnityEngine;

public class RTPSkillCSV
{
	public uint Skill_id;
	public string Skill_Name;
	public byte Skill_Type;
	public string Skill_Effect_Atk;
	public string Skill_Effect_Hurt;
	public string Skill_Effect_Spark;
	public string Skill_Sound_Atk;
	public string Skill_Sound_Hurt;
	public string Skill_functionDesc;
	public uint Skill_actionType;
}
