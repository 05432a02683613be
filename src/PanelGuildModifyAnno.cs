using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuildModifyAnno : MonoBehaviour
{
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
