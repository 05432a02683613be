using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The charge shop: one row per product with its name and gem price, and the player's gems. A
/// product with a store key is bought from the app store with a click on its row.
/// </summary>
public class PanelMarket : MonoBehaviour
{
	public UILabel labelGemNum;
	public UIGrid gridProducts;

	/// <summary>
	/// BuyIAPItem's iapType for a purchase paid through the app store.
	/// </summary>
	private const byte IAP_TYPE_APP_STORE = 0;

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
			UILabel row = Common.AddLabelRow(gridProducts.transform, "chargeShop" + product.chargebox_ListID, string.Format(format, product.chargebox_Name, product.chargebox_BuyGemPrice));
			if (!string.IsNullOrEmpty(product.chargeShop_IAP))
			{
				row.gameObject.AddComponent<GOButton>().onButtonClick = () => BuyFromStore(product.chargeShop_IAP);
			}
		}
		gridProducts.Reposition();
	}

	/// <summary>
	/// Asks the app store for the product. Paid, the purchase goes to the server with the store's
	/// receipt; otherwise the player is told it was not completed.
	/// </summary>
	private void BuyFromStore(string productKey)
	{
		AppStoreBilling.RequestPurchase(productKey, (paid, receipt, currency) =>
		{
			if (paid)
			{
				Main.gGlobal.gMessageService.BuyIAPItem(productKey, IAP_TYPE_APP_STORE, receipt, currency);
			}
			else
			{
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHARGE_SHOP_NOT_COMPLETED"), (int)PopupMessageReason.NONE, null);
			}
		});
	}
}
