/*
 * A reward entry with an id, a required point count and a description.
 */
using UnityEngine;

public class RTPChainRewardCSV
{
	public uint chainReward_ID;
	public uint chainReward_PointReq;
	public string chainReward_Desc;
}
