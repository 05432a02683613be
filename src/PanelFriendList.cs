using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelFriendList : MonoBehaviour
{
	public void setupSearchPlayerList(NetGroup onlinePlayerList)
	{
		throw new System.NotImplementedException();
	}
	public void FriendDeleted(uint targetID)
	{
		throw new System.NotImplementedException();
	}
	public void setupFriendList()
	{
		throw new System.NotImplementedException();
	}
	public void UpdateFriendData(RTPFriend friend)
	{
		throw new System.NotImplementedException();
	}
}
