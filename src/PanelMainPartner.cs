using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMainPartner : MonoBehaviour
{
	public void RefreshMenu()
	{
		throw new System.NotImplementedException();
	}
}
