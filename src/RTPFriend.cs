/*
 * When this friend's fight status changes, refreshes the friend list and, only while its view is
 * active, the friend detail panel.
 */
using UnityEngine;

public class RTPFriend : RTPFriend_Client
{
	public override void OnUpdateCanFight(bool canFight)
	{
		if (Main.gUIManager.panelFriendList != null)
		{
			Main.gUIManager.panelFriendList.UpdateFriendData(this);
		}

		if (Main.gUIManager.panelFriendDetail != null && Main.gUIManager.panelFriendDetailGO.activeSelf)
		{
			Main.gUIManager.panelFriendDetail.UpdateFriendData(this);
		}
	}
}
