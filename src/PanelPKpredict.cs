using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPKpredict : MonoBehaviour
{
	public void SetupPanel(RTPPreFightResult result)
	{
		throw new System.NotImplementedException();
	}
	public void ShowPanel()
	{
		throw new System.NotImplementedException();
	}
}
