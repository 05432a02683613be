using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The friends, one row each with name, level and whether they can be fought now (a click on a row
/// opens the friend's details), and the online players a search found.
/// </summary>
public class PanelFriendList : MonoBehaviour
{
	public UIGrid gridFriends;
	public UIGrid gridSearchPlayers;
	private Dictionary<uint, UILabel> friendRows = new Dictionary<uint, UILabel>();

	/// <summary>
	/// The players found are their accounts.
	/// </summary>
	public void setupSearchPlayerList(NetGroup onlinePlayerList)
	{
		Common.DestroyChildren(gridSearchPlayers.transform);
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEARCH_PLAYER_ROW");
		for (int i = 0; i < onlinePlayerList.GetCount(); i++)
		{
			RTPAccount player = (RTPAccount)onlinePlayerList.GetChild(i);
			Common.AddLabelRow(gridSearchPlayers.transform, "player" + player.UID, string.Format(format, player.nickName, player.LV));
		}
		gridSearchPlayers.Reposition();
	}

	/// <summary>
	/// Player.CB_DeleteFriend leaves sFriendMap as it is, so the friend leaves it here; the next
	/// friend sync would list them again otherwise.
	/// </summary>
	public void FriendDeleted(uint targetID)
	{
		Main.gPlayer.sFriendMap.Remove(targetID);
		UILabel row;
		if (friendRows.TryGetValue(targetID, out row))
		{
			Destroy(row.gameObject);
			friendRows.Remove(targetID);
		}
	}

	public void setupFriendList()
	{
		Common.DestroyChildren(gridFriends.transform);
		friendRows.Clear();
		foreach (RTPFriend friend in Main.gPlayer.sFriendMap.Values)
		{
			UILabel row = Common.AddLabelRow(gridFriends.transform, "friend" + friend.UID, FriendRow(friend));
			row.gameObject.AddComponent<GOButton>().onButtonClick = () => Main.gUIManager.panelFriendDetail.ShowFriend(friend);
			friendRows.Add(friend.UID, row);
		}
		gridFriends.Reposition();
	}

	public void UpdateFriendData(RTPFriend friend)
	{
		UILabel row;
		if (friendRows.TryGetValue(friend.UID, out row))
		{
			row.text = FriendRow(friend);
		}
	}

	private static string FriendRow(RTPFriend friend)
	{
		StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
		return string.Format(strings.Get("MSG_FRIEND_ROW"), friend.nickName, friend.LV, strings.Get(PanelFriendDetail.CanFightKey(friend)));
	}
}
