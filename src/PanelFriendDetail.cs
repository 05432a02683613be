using UnityEngine;

/// <summary>
/// One friend's details: name, level and whether the player can fight them now.
/// </summary>
public class PanelFriendDetail : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelCanFight;
	/// <summary>
	/// The friend shown, by UID: a friend sync brings new objects for the same friends.
	/// </summary>
	private uint friendUID;

	/// <summary>
	/// Opens a friend, from a click on their row in the friend list.
	/// </summary>
	public void ShowFriend(RTPFriend friend)
	{
		friendUID = friend.UID;
		gameObject.SetActive(true);
		UpdateFriendData(friend);
	}

	/// <summary>
	/// Every friend's update reaches the open panel; only the friend shown changes it.
	/// </summary>
	public void UpdateFriendData(RTPFriend friend)
	{
		if (friend.UID != friendUID)
		{
			return;
		}
		labelName.text = friend.nickName;
		labelLevel.text = friend.LV.ToString();
		labelCanFight.text = Main.gGlobal.gCSVManager.m_stringTableData.Get(CanFightKey(friend));
	}

	public static string CanFightKey(RTPFriend friend)
	{
		return friend.canFight ? "MSG_FRIEND_CAN_FIGHT" : "MSG_FRIEND_CANNOT_FIGHT";
	}
}
