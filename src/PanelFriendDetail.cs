using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelFriendDetail : MonoBehaviour
{
	public void UpdateFriendData(RTPFriend friend)
	{
		throw new System.NotImplementedException();
	}
}
