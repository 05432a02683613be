using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelCopperShop : MonoBehaviour
{
	public void InitProduct(NetGroup copperShopData)
	{
		throw new System.NotImplementedException();
	}
	public void RefreshStampAndCopperCoin()
	{
		throw new System.NotImplementedException();
	}
}
