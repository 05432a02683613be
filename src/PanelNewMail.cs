using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelNewMail : MonoBehaviour
{
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
