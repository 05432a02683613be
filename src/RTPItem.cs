/// <summary>
/// An item card the player owns, with its row of the item table at hand.
/// </summary>
public class RTPItem : RTPItem_Client
{
	/// <summary>
	/// The item table's row for item_id: the card's name, type and stats. Null until ReloadData
	/// runs, and null after it when the table has no row for that id.
	/// </summary>
	public RTPItemCSV itemCsvInfo;

	/// <summary>
	/// Looks item_id up again. Player calls it on every item a sync brings.
	/// </summary>
	public void ReloadData()
	{
		itemCsvInfo = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(item_id);
	}
}
