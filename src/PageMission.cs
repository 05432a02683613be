using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PageMission : MonoBehaviour
{
	public uint curMissionID;
	public MissionDetial GetMissionDetail(uint questID)
	{
		throw new System.NotImplementedException();
	}
	public void SetupList(List<uint> missionList)
	{
		throw new System.NotImplementedException();
	}
}
