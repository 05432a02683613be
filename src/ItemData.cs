/*
 * Loads item rows from a CSV into a dictionary of ItemCSV keyed by item_id and offers one getter
 * per field. Each getter looks the id up and falls back to a default when the id is absent. String
 * getters fall back to null and number getters to 0, so a 0 stat can mean either a stored 0 or an
 * unknown id. The atlas is stored alongside but is not used by the loading or by the getters.
 */
using System.Collections.Generic;

public class ItemData
{
    private UIAtlas mAtlas;
    /// <summary>
    /// Filled by the constructor. Calling ReadCSV again adds to the same map and throws on the
    /// first id that is already present.
    /// </summary>
    private Dictionary<uint, ItemCSV> m_ItemDataMap = new Dictionary<uint, ItemCSV>();

    public ItemData(string fileName)
    {
        ReadCSV(fileName);
    }

    public void SetAtlas(UIAtlas atlas)
    {
        mAtlas = atlas;
    }

    public UIAtlas GetAtlas()
    {
        return mAtlas;
    }

    /// <summary>
    /// Reads each named column of the current row into the matching ItemCSV field, starting at the
    /// first row and stopping when the table reports an empty line. Because every field is passed
    /// as an out argument, Read must assign it, so the string.Empty defaults in ItemCSV are always
    /// overwritten by whatever Read supplies.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            ItemCSV item = new ItemCSV();
            dt.Read("item_id", out item.m_Index);
            dt.Read("item_icon", out item.m_Icon);
            dt.Read("item_type", out item.m_ItemType);
            dt.Read("item_name", out item.m_Name);
            dt.Read("item_description", out item.m_Description);
            dt.Read("item_hp", out item.m_ItemHP);
            dt.Read("item_atk", out item.m_ItemATK);
            dt.Read("item_def", out item.m_ItemDEF);
            dt.Read("item_crt", out item.m_ItemCRT);
            dt.Read("item_eva", out item.m_ItemEVA);
            dt.Read("item_rhp_value", out item.m_Item_RHP_Value);
            dt.Read("item_rhp_percent", out item.m_Item_RHP_Percent);
            dt.Read("bufftime", out item.m_BuffTime);
            dt.Read("upgradeitem", out item.m_upgradeitem);

            // A duplicate item_id throws here, and rows added before it stay in the map.
            m_ItemDataMap.Add(item.m_Index, item);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// Like every getter below, this checks ContainsKey before indexing, so an unknown id returns
    /// the fallback instead of raising KeyNotFoundException.
    /// </summary>
    public string GetItemIcon(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_Icon;
        return null;
    }

    public string GetItemName(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_Name;
        return null;
    }

    public string GetDescription(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_Description;
        return null;
    }

    /// <summary>
    /// Numeric getters return 0 for unknown ids; for example, GetItemHP(999) returns 0 when no row
    /// 999 was loaded.
    /// </summary>
    public ushort GetItemHP(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_ItemHP;
        return 0;
    }

    public ushort GetItemATK(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_ItemATK;
        return 0;
    }

    public ushort GetItemDEF(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_ItemDEF;
        return 0;
    }

    public ushort GetItemCRT(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_ItemCRT;
        return 0;
    }

    public ushort GetItemEVA(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_ItemEVA;
        return 0;
    }

    public ushort GetItemRHP_Value(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_Item_RHP_Value;
        return 0;
    }

    public ushort GetItemRHP_Percent(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_Item_RHP_Percent;
        return 0;
    }

    public ushort GetItemBuffTime(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_BuffTime;
        return 0;
    }

    /// <summary>
    /// Returns 0 for an unknown id, which looks the same as a row whose upgradeitem is 0.
    /// </summary>
    public uint GetItemUpgradeItem(uint csvIndex)
    {
        if (m_ItemDataMap.ContainsKey(csvIndex))
            return m_ItemDataMap[csvIndex].m_upgradeitem;
        return 0;
    }
}
