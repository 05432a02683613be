using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild panel's shop page: one row per item of the guild shop (RTP_GuildShop) with its price
/// and level, and the cooldown the server gave for it (Player.sGuildItemHisMap) when it has one;
/// and the rewards last got from a country war town.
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
		foreach (uint itemID in Main.gGlobal.gCSVManager.m_rtpGuildShopData.GetGuildShopMap().Keys)
		{
			uint coolDown;
			string key = Main.gPlayer.sGuildItemHisMap.TryGetValue(itemID, out coolDown) ? "MSG_GUILD_STORE_COOLDOWN_ROW" : "MSG_GUILD_STORE_ROW";
			itemRows.Add(itemID, Common.AddLabelRow(itemList, "storeItem" + itemID, ItemText(key, itemID, coolDown)));
		}
	}

	/// <summary>
	/// Shows the item's new cooldown.
	/// </summary>
	public void UpdateItem(uint itemID, uint coolDown)
	{
		itemRows[itemID].text = ItemText("MSG_GUILD_STORE_COOLDOWN_ROW", itemID, coolDown);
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

	/// <summary>
	/// A shop item's row in the format under key: name, price, level and cooldown.
	/// </summary>
	private static string ItemText(string key, uint itemID, uint coolDown)
	{
		RTPGuildShopCSV product = Main.gGlobal.gCSVManager.m_rtpGuildShopData.GetGuildShopMap()[itemID];
		return string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get(key), ItemName(itemID), product.item_price, product.item_cropsLv, PanelGuild.TimeText(coolDown));
	}
}
