using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The copper shop: one row per product with its copper price, how many are left and its
/// cooldown, and the player's copper coins and stamps.
/// </summary>
public class PanelCopperShop : MonoBehaviour
{
	public UIGrid gridProducts;
	public UILabel labelCopperCoin;
	public UILabel labelStamp;

	/// <summary>
	/// Player keeps the cooldowns and remaining counts by item id: the product's
	/// copperbox_ProductID.
	/// </summary>
	public void InitProduct(NetGroup copperShopData)
	{
		Common.DestroyChildren(gridProducts.transform);
		Player player = Main.gPlayer;
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COPPER_SHOP_ROW");
		for (int i = 0; i < copperShopData.GetCount(); i++)
		{
			RTPCopperShop product = (RTPCopperShop)copperShopData.GetChild(i);
			uint coolDown, remainCount;
			player.sCopperShopItemCoolDownMap.TryGetValue(product.copperbox_ProductID, out coolDown);
			player.sCopperShopItemRemainCountMap.TryGetValue(product.copperbox_ProductID, out remainCount);
			Common.AddLabelRow(gridProducts.transform, "copperShop" + product.copperbox_ListID,
				string.Format(format, product.copperbox_Name, product.copperbox_BuyCprice, remainCount, coolDown));
		}
		gridProducts.Reposition();
	}

	/// <summary>
	/// The stamps are every stack of the stamp item type, added up.
	/// </summary>
	public void RefreshStampAndCopperCoin()
	{
		uint stamps = 0;
		foreach (RTPStackItem item in Main.gPlayer.sStackItemMap.Values)
		{
			if (item.itemData != null && item.itemData.Item_type == RTPItemCSV.ITEM_TYPE_STAMP)
			{
				stamps += item.stack;
			}
		}
		labelCopperCoin.text = Main.gPlayer.gAccount.cMoney.ToString();
		labelStamp.text = stamps.ToString();
	}
}
