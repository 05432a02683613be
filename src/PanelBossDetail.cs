using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelBossDetail : MonoBehaviour
{
	public void InitWithData(RTPRandomEnemy enemy, uint weatherId, uint terrainId, bool isHelper)
	{
		throw new System.NotImplementedException();
	}
	public void SetupHitList(uint randomEnemyUID, NetGroup recordGroup, uint terrainId, uint weatherId)
	{
		throw new System.NotImplementedException();
	}
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
