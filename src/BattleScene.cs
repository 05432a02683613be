using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class BattleScene : MonoBehaviour
{
	public void InitBattleScene(List<BattleInfo> battleInfos, NetObject battleResult, bool isChainBattle, uint totalWave, string targetTeamName, bool isCountryWar)
	{
		throw new System.NotImplementedException();
	}
}
