using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelWait : MonoBehaviour
{
	public void Show(float seconds, string message)
	{
		throw new System.NotImplementedException();
	}
	public void Hide()
	{
		throw new System.NotImplementedException();
	}
}
