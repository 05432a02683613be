using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuildList : MonoBehaviour
{
	public void SetupList(uint iRank, uint iTotalSize, NetGroup guildGrp, uint iCurApplyUID)
	{
		throw new System.NotImplementedException();
	}
}
