using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelIntensity : MonoBehaviour
{
	public SingleCard mainCard;
	public bool isTransformAwakeCard;
	public void ChangeSacrificeCard(RTPPartner partnerInfo, RTPItem itemInfo)
	{
		throw new System.NotImplementedException();
	}
	public void AnimationCompleted()
	{
		throw new System.NotImplementedException();
	}
}
