using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class albumShot : MonoBehaviour
{
	public void SetData(RTPCardListReward reward)
	{
		throw new System.NotImplementedException();
	}
}
