using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelDungeonPointAllocation : MonoBehaviour
{
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
