using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelBossList : MonoBehaviour
{
	public void SetupList()
	{
		throw new System.NotImplementedException();
	}
}
