using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPKResult : MonoBehaviour
{
	public void SetupResult(byte iBattleType, bool bIsWin, uint iMoneyChange, string strEnemyName, uint iRewardItemID, uint renown, uint exp, bool canFightAgain)
	{
		throw new System.NotImplementedException();
	}
	public void ShowPanel()
	{
		throw new System.NotImplementedException();
	}
}
