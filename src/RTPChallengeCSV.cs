/*
 * A challenge row with up to five conditions, each a list of uint values paired with a type, plus
 * a prerequisite, a target and a reward. The static ints give names to the condition type codes
 * and reward type codes.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTPChallengeCSV
{
	/// <summary>
	/// Matches the five Condition01 to Condition05 list and type pairs below.
	/// </summary>
	public static int MAX_CONDITION_NUM = 5;
	/// <summary>
	/// Condition type codes run from 0 to 5, with CONDITION_TYPE_FREE as 0.
	/// </summary>
	public static int CONDITION_TYPE_PARTNER = 1;
	public static int CONDITION_TYPE_STAR_NUM = 2;
	public static int CONDITION_TYPE_CLASS = 3;
	public static int CONDITION_TYPE_ARMS = 4;
	public static int CONDITION_TYPE_CANNOT = 5;
	public static int CONDITION_TYPE_FREE =0;
	
	/// <summary>
	/// The reward type codes jump from 3 straight to 7.
	/// </summary>
	public static int REWARD_TYPE_ITEM = 1;
	public static int REWARD_TYPE_PARTNER = 2;
	public static int REWARD_TYPE_TREASURE_BOX = 3;
	public static int REWARD_TYPE_GEM = 7;
	
	public uint Challenge_ID;
	public uint Challenge_ChapterID;
	public string Challenge_Name;
	public string Challenge_Desc;
	public string Challenge_ConditionDesc;
	/// <summary>
	/// Each condition list starts empty, not null.
	/// </summary>
	public List<uint> Challenge_Condition01 = new List<uint>();
	public uint Challenge_Condition01Type;
	public List<uint> Challenge_Condition02 = new List<uint>();
	public uint Challenge_Condition02Type;
	public List<uint> Challenge_Condition03 = new List<uint>();
	public uint Challenge_Condition03Type;
	public List<uint> Challenge_Condition04 = new List<uint>();
	public uint Challenge_Condition04Type;
	public List<uint> Challenge_Condition05 = new List<uint>();
	public uint Challenge_Condition05Type;
	public uint Challenge_PreChallegne;
	public uint Challenge_TargetID;
	public uint Challenge_RewardType;
	public uint Challenge_RewardID;
	public string Challenge_RewardDesc;
	
}
