using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuildCreate : MonoBehaviour
{
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
