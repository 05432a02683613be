using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelSystemSetting : MonoBehaviour
{
	public void ConvertAccountCB(byte result)
	{
		throw new System.NotImplementedException();
	}
}
