// Stand-in for the app store billing service (AppStoreBilling), which cannot be had here; used so the project's scripts can run outside the engine.
using System;

/// <summary>
/// The app store's billing: a purchase request for a product key is answered at once. No payment
/// can be made here, so the answer is unpaid, unless a test has called PayNext: the next request
/// is then answered paid, with that receipt and currency.
/// </summary>
public static class AppStoreBilling
{
	private static string nextReceipt;
	private static string nextCurrency;

	public static void PayNext(string receipt, string currency)
	{
		nextReceipt = receipt;
		nextCurrency = currency;
	}

	/// <summary>
	/// onAnswer gets whether the product was paid for, the store's receipt and the currency paid in.
	/// </summary>
	public static void RequestPurchase(string productKey, Action<bool, string, string> onAnswer)
	{
		string receipt = nextReceipt;
		string currency = nextCurrency;
		nextReceipt = null;
		nextCurrency = null;
		Console.Error.WriteLine("AppStoreBilling: " + productKey + (receipt == null ? " not paid" : " paid"));
		onAnswer(receipt != null, receipt, currency);
	}
}
