/*
 * A card list reward row with single uint ids and types, plus four lists of card numbers, reward
 * numbers, descriptions and icons.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTPCardListRewardCSV
{
	public uint CLReward_ID;
	public string CLReward_Name;
	public uint CLReward_CardType;
	public uint CLReward_CardTarget;
	public uint CLReward_RewardType;
	public uint CLReward_RewardID;
	
	/// <summary>
	/// The lists start empty rather than null, so values can be added to them at once.
	/// </summary>
	public List<uint> CLReward_CardNums = new List<uint>();
	public List<uint> CLReward_RewardNums = new List<uint>();
	public List<string> CLReward_Desc = new List<string>();
	public List<string> CLReward_Icon = new List<string>();
}
