using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuildTargetList : MonoBehaviour
{
	public void SetupList(NetGroup targetGuildList)
	{
		throw new System.NotImplementedException();
	}
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
