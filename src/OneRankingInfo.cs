using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class OneRankingInfo : MonoBehaviour
{
	public static OneRankingInfo InitMenu(GameObject parent)
	{
		throw new System.NotImplementedException();
	}
	public void SetRankingInfo(byte scoreType, uint rank, RTPAccount account, RTPGuild guild)
	{
		throw new System.NotImplementedException();
	}
}
