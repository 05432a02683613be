using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelStrengthInfo : MonoBehaviour
{
	public void AddExtraAttributeCallBack(byte result)
	{
		throw new System.NotImplementedException();
	}
}
