using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PageStore : MonoBehaviour
{
	public void GetCountryWarTownRewardResult(List<uint> rewardList)
	{
		throw new System.NotImplementedException();
	}
}
