/*
 * A quest row: ids, type, chapter, level, a list of prerequisite quests, action point and cooldown
 * values, target, money, EXP and guild EXP rewards, reward, enemy and war settings, and a
 * description.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTPQuestCSV
{
	public uint Quest_Id;
	public uint Quest_Type;
	public uint Chapter_ID;
	public string Quest_Name;
	public uint Quest_Level;
	/// <summary>
	/// A single list holds any number of prerequisite quests; it starts empty.
	/// </summary>
	public List<uint>  Quest_PreQuest = new List<uint>();
	public uint Quest_ActionPointA;
	public uint Quest_CDTime;
	public uint Quest_Process;
	public uint Quest_Target_Type;
	public uint Quest_Target_id;
	public uint Quest_ValueReward_money;
	public uint Quest_ValueReward_EXP;
	public uint Quest_ValueReward_GuildEXP;
	public uint Quest_Reward_Type;
	public uint Quest_Reward_id;
	public uint Quest_Enemy_id;
	public uint Quest_WarGroups;
	public uint Quest_WarTargetType;
	public uint Quest_WarTarget;
	public uint Quest_WarValue01;
	public uint Quest_WarCDTime;
	public string Quest_Description;
}
