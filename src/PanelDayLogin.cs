using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelDayLogin : MonoBehaviour
{
	public void SetData(ushort rewardID, uint rewardPartnerID, uint rewardItemID)
	{
		throw new System.NotImplementedException();
	}
}
