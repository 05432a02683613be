using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelBossHelp : MonoBehaviour
{
	public void SetupHelpList(List<uint> helperIDVec, List<string> helperNameVec, List<uint> helperCharacterIDVec, uint iGeneralSkill)
	{
		throw new System.NotImplementedException();
	}
}
