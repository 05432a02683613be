using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class buttonOpenShare : MonoBehaviour
{
	public int rewardID;
}
