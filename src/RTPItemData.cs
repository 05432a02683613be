/*
 * Reads the item table from a CSV file once, at construction, into a dictionary keyed by item id,
 * and answers lookups by id. ReadCSV goes through the table one row at a time, starting from the
 * first, and builds one RTPItemCSV per row from its named columns. RTPItem.ReloadData uses
 * GetRTPItemData to fill its itemCsvInfo.
 */
using System.Collections.Generic;

/// <summary>
/// Item table keyed by Item_id.
/// </summary>
public class RTPItemData
{
    /// <summary>
    /// Only ReadCSV adds to this map. Calling ReadCSV again on the same instance adds rows to what
    /// is already loaded rather than replacing it, so a second load of the same file throws on its
    /// first id.
    /// </summary>
    private Dictionary<uint, RTPItemCSV> m_ItemDataMap = new Dictionary<uint, RTPItemCSV>();

    public RTPItemData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Item_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        // MoveFirst sets the table to its first row before the loop. MoveNext at the end of each
        // pass is the only step here that moves to the next row.
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPItemCSV item = new RTPItemCSV();
            // Each field is filled by its column name through an out parameter. The field's type
            // decides which Read overload parses the cell.
            dt.Read("Item_id", out item.Item_id);
            dt.Read("Name", out item.Name);
            dt.Read("Item_type", out item.Item_type);
            dt.Read("Item_rare", out item.Item_rare);
            dt.Read("Item_ReinNum", out item.Item_ReinNum);
            dt.Read("Item_Description", out item.Item_Description);
            dt.Read("Item_MaxLV", out item.Item_MaxLV);
            dt.Read("Item_FunctionDesc", out item.Item_FunctionDesc);
            dt.Read("Item_BuyGprice", out item.Item_BuyGprice);
            dt.Read("Item_SellMprice", out item.Item_SellMprice);
            dt.Read("Item_Unique", out item.Item_Unique);
            dt.Read("Item_Consume", out item.Item_Consume);
            dt.Read("Item_QuestItem", out item.Item_QuestItem);
            dt.Read("Item_Steal", out item.Item_Steal);
            dt.Read("Item_Owner", out item.Item_Owner);
            dt.Read("Item_ATK", out item.Item_ATK);
            dt.Read("Item_DEF", out item.Item_DEF);
            dt.Read("Item_STR", out item.Item_STR);
            dt.Read("Item_HP", out item.Item_HP);
            dt.Read("Item_INT", out item.Item_INT);
            dt.Read("Item_UpSTR", out item.Item_UpSTR);
            dt.Read("Item_UpINT", out item.Item_UpINT);
            dt.Read("Item_UpHP", out item.Item_UpHP);
            dt.Read("Item_MP", out item.Item_MP);
            dt.Read("Item_icon", out item.Item_icon);
            dt.Read("item_FuncDesc1", out item.item_FuncDesc1);
            dt.Read("item_FuncDetail1", out item.item_FuncDetail1);
            dt.Read("item_FuncDesc2", out item.item_FuncDesc2);
            dt.Read("item_FuncDetail2", out item.item_FuncDetail2);
            dt.Read("item_FuncDesc3", out item.item_FuncDesc3);
            dt.Read("item_FuncDetail3", out item.item_FuncDetail3);
            dt.Read("Item_Treasure", out item.Item_Treasure);
            dt.Read("Item_Owner_Type", out item.Item_Owner_Type);
            // Add throws on a repeated Item_id.
            m_ItemDataMap.Add(item.Item_id, item);
            dt.MoveNext();
        }
    }

    public RTPItemCSV GetRTPItemData(uint itemID)
    {
        // On an unknown id this returns null, where the indexer alone would throw
        // KeyNotFoundException. RTPItem then keeps that null in itemCsvInfo.
        if (m_ItemDataMap.ContainsKey(itemID))
            return m_ItemDataMap[itemID];
        return null;
    }
}
