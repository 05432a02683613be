using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class SingleCard : MonoBehaviour
{
	public RTPPartner partnerInfo;
	public RTPItem ItemInfo;
	public bool needUpdate;
	public void SetCheckBoxEnable(bool enable)
	{
		throw new System.NotImplementedException();
	}
	public void showOutlook()
	{
		throw new System.NotImplementedException();
	}
}
