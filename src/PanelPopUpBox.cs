using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPopUpBox : MonoBehaviour
{
	public void Show(string message, int reason, Action onConfirm)
	{
		throw new System.NotImplementedException();
	}
}
