using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class MissionDetial : MonoBehaviour
{
	public bool isGuildMission;
	public float rewardDelayTime;
	public float waitingRewardTime;
	public void SetProgress(byte state)
	{
		throw new System.NotImplementedException();
	}
	public void SetCountryWarQuestProgress(byte state)
	{
		throw new System.NotImplementedException();
	}
	public void SetLv(uint lv)
	{
		throw new System.NotImplementedException();
	}
	public void SetCountDownTime(uint lastFinishTime)
	{
		throw new System.NotImplementedException();
	}
	public void applyProgressInfo()
	{
		throw new System.NotImplementedException();
	}
	public void ResetStoryQuest()
	{
		throw new System.NotImplementedException();
	}
}
