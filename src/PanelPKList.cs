using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPKList : MonoBehaviour
{
	public void InitMenu(NetGroup players)
	{
		throw new System.NotImplementedException();
	}
}
