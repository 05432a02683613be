using System;
using System.Collections.Generic;

/// <summary>
/// Item fusion table keyed by item_id.
/// </summary>
public class RTPItemFusionData
{
    private Dictionary<uint, RTPItemFusionCSV> m_FusionDataMap = new Dictionary<uint, RTPItemFusionCSV>();

    public RTPItemFusionData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated item_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPItemFusionCSV fusion = new RTPItemFusionCSV();
            dt.Read("item_id", out fusion.item_id);
            dt.Read("item_idtype", out fusion.item_idtype);
            dt.Read("item_icon", out fusion.item_icon);
            dt.Read("item_NumofColumn", out fusion.item_NumofColumn);
            dt.Read("item_Name", out fusion.item_Name);
            dt.Read("item_Description", out fusion.item_Description);
            List<uint> fusionItems;
            dt.Read("item_F", out fusionItems);
            CopyList(fusionItems, fusion.item_F, fusion.item_id);
            // Add throws on a repeated item_id.
            m_FusionDataMap.Add(fusion.item_id, fusion);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The row's array keeps its fixed length: a shorter list leaves the rest 0, a longer one
    /// throws.
    /// </summary>
    private void CopyList(List<uint> list, uint[] target, uint id)
    {
        if (list.Count > target.Length)
            throw new FormatException("item_F of item_id " + id + " lists " + list.Count + " values, more than its "
                + target.Length);
        list.CopyTo(target);
    }
}
