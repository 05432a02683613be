using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The charge shop: one row per product with its name and gem price, and the player's gems.
/// </summary>
public class PanelMarket : MonoBehaviour
{
	public UILabel labelGemNum;
	public UIGrid gridProducts;

	/// <summary>
	/// Shows the list as it came: Player merges it into sChargeShopMap only after this call.
	/// </summary>
	public void InitProduct(NetGroup chargeShopData)
	{
		Common.DestroyChildren(gridProducts.transform);
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHARGE_SHOP_ROW");
		for (int i = 0; i < chargeShopData.GetCount(); i++)
		{
			RTPChargeShop product = (RTPChargeShop)chargeShopData.GetChild(i);
			Common.AddLabelRow(gridProducts.transform, "chargeShop" + product.chargebox_ListID, string.Format(format, product.chargebox_Name, product.chargebox_BuyGemPrice));
		}
		gridProducts.Reposition();
	}
}
