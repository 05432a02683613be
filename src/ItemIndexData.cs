/*
 * Keeps a map of item UIDs to index positions, loaded through DealWithLocal. It also holds on to
 * the loaded MyDataTable so that WriteCSV can work on it.
 */
using System.Collections.Generic;
using System;

public class ItemIndexData
{
    private MyDataTable m_DataTable;
    private Dictionary<uint, int> m_ItemIndexDataMap = new Dictionary<uint, int>();

    public ItemIndexData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// If the reader returns null, the method returns with the map empty, and every lookup then
    /// gives 0.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithLocal dwc = new DealWithLocal();
        m_DataTable = dwc.Read(fileName);
        if (m_DataTable == null)
            return;
        m_DataTable.MoveFirst();
        while (!m_DataTable.IsLineEmpty())
        {
            uint itemUID;
            m_DataTable.Read("Item UID", out itemUID);
            int pos;
            m_DataTable.Read("Item Index", out pos);
            m_ItemIndexDataMap.Add(itemUID, pos);
            m_DataTable.MoveNext();
        }
    }

    /// <summary>
    /// If nothing was loaded, this creates an empty table with the two column headers. It then
    /// calls ClearTableData on the table and leaves the dictionary unchanged.
    /// </summary>
    public void WriteCSV(string fileName)
    {
        if (m_DataTable == null)
        {
            string[] strArray = {"Item UID", "Item Index" };
            m_DataTable = new MyDataTable(strArray);
        }
        if (m_DataTable == null)
            return;
        m_DataTable.ClearTableData();
    }

    /// <summary>
    /// An unknown UID returns 0, the same value as a stored position of 0.
    /// </summary>
    public int GetItemIndexPos(uint itemUID)
    {
        if (m_ItemIndexDataMap.ContainsKey(itemUID))
            return m_ItemIndexDataMap[itemUID];
        return 0;
    }
}
