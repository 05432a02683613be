using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMailContent : MonoBehaviour
{
	public RTPMail data;
	public void HidePanel()
	{
		throw new System.NotImplementedException();
	}
}
