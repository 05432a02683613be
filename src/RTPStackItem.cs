/// <summary>
/// A stack of items the player holds, with its row of the item table at hand.
/// </summary>
public class RTPStackItem : StackItem_Client
{
	/// <summary>
	/// The item table's row for stackItem_id. Null until ReloadData runs, and null after it when
	/// the table has no row for that id.
	/// </summary>
	public RTPItemCSV itemData;

	/// <summary>
	/// Looks stackItem_id up again. Player calls it on every stack a sync brings, before it reads
	/// itemData's type and name.
	/// </summary>
	public void ReloadData()
	{
		itemData = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(stackItem_id);
	}
}
