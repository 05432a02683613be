/*
 * A daily login reward with an id, a type, a reward id and a number.
 */
using UnityEngine;

public class RTPDayLoginRewardCSV
{
	public uint DLReward_ID;
	public uint DLReward_Type;
	public uint DLReward_RewardID;
	public uint DLReward_Num;
	
}
