using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMessage : MonoBehaviour
{
	public void SetMessage(string message)
	{
		throw new System.NotImplementedException();
	}
}
