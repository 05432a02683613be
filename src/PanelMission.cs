using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMission : MonoBehaviour
{
	public uint curMissionID;
	public void RefreshCanDoButton()
	{
		throw new System.NotImplementedException();
	}
	public MissionDetial GetMissionDetail(uint questID)
	{
		throw new System.NotImplementedException();
	}
	public void MissionCancel()
	{
		throw new System.NotImplementedException();
	}
	public void MissionRewardReceived(uint exp, uint boundsExp, uint money, uint boundsMoney, uint partner_id, uint item_id, byte reward_type)
	{
		throw new System.NotImplementedException();
	}
	public void UpdateChapterStatus(uint chapterID, byte hasFinished)
	{
		throw new System.NotImplementedException();
	}
	public void SetChapterResetTime(uint firstActivateTime, uint chapterID)
	{
		throw new System.NotImplementedException();
	}
}
