using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelBreakFormation : MonoBehaviour
{
	public void RefreshChallengeState()
	{
		throw new System.NotImplementedException();
	}
}
