using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMarket : MonoBehaviour
{
	public UILabel labelGemNum;
	public void InitProduct(NetGroup chargeShopData)
	{
		throw new System.NotImplementedException();
	}
}
