/*
 * A share reward with an int id, type, reward id, number, and a default text and a main text.
 */
using UnityEngine;

public class RTPShareRewardCSV
{
	public int ShareReward_ID;
	public uint ShareReward_Type;
	public uint ShareReward_RewardID;
	public uint ShareReward_Num;
	
	public string ShareRewardDefaultText;
	public string ShareRewardText;
}
