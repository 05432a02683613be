using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelCountryWarBossDetail : MonoBehaviour
{
	public void SetupHitList(uint randomEnemyUID, NetGroup recordGroup)
	{
		throw new System.NotImplementedException();
	}
}
