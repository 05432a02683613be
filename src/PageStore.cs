using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild panel's shop page: one row per guild item with the cooldown the server gave for it
/// (Player.sGuildItemHisMap), and the rewards last got from a country war town.
/// </summary>
public class PageStore : MonoBehaviour
{
	public Transform itemList;
	public Transform rewardList;

	private Dictionary<uint, UILabel> itemRows = new Dictionary<uint, UILabel>();

	public void SetupList()
	{
		Common.DestroyChildren(itemList);
		itemRows.Clear();
		foreach (KeyValuePair<uint, uint> item in Main.gPlayer.sGuildItemHisMap)
		{
			UpdateItem(item.Key, item.Value);
		}
	}

	/// <summary>
	/// Shows the item's new cooldown, adding its row when the page has none yet.
	/// </summary>
	public void UpdateItem(uint itemID, uint coolDown)
	{
		string text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_STORE_ROW"), ItemName(itemID), PanelGuild.TimeText(coolDown));
		UILabel row;
		if (itemRows.TryGetValue(itemID, out row))
		{
			row.text = text;
		}
		else
		{
			itemRows.Add(itemID, Common.AddLabelRow(itemList, "storeItem" + itemID, text));
		}
	}

	/// <summary>
	/// rewardList holds the item ids got.
	/// </summary>
	public void GetCountryWarTownRewardResult(List<uint> rewardList)
	{
		Common.DestroyChildren(this.rewardList);
		foreach (uint itemID in rewardList)
		{
			Common.AddLabelRow(this.rewardList, "townReward", ItemName(itemID));
		}
	}

	private static string ItemName(uint itemID)
	{
		return Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(itemID).Name;
	}
}
