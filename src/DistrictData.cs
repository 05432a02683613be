/*
 * Loads district rows (id and name) from a CSV into a dictionary keyed by id, stores each row as a
 * MetroStationCSV, and answers name lookups by that id.
 */
using System.Collections.Generic;

public class DistrictData
{
    private Dictionary<uint, MetroStationCSV> m_DistrictDataMap = new Dictionary<uint, MetroStationCSV>();

    public DistrictData(string fileName)
    {
        ReadCSV(fileName);
    }

    public Dictionary<uint, MetroStationCSV> GetDistrictDataMap()
    {
        return m_DistrictDataMap;
    }

    /// <summary>
    /// Walks the rows from the first until the table reports an empty line. A repeated District_ID
    /// makes Dictionary.Add throw, which ends the load partway.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            MetroStationCSV mInfoCSV = new MetroStationCSV();
            dt.Read("District_ID", out mInfoCSV.UID);
            dt.Read("District_Name", out mInfoCSV.m_Name);
            m_DistrictDataMap.Add(mInfoCSV.UID, mInfoCSV);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// An unknown id gives null instead of throwing, so callers must check the result before using
    /// it.
    /// </summary>
    public string GetMetroStationName(uint UID)
    {
        if (m_DistrictDataMap.ContainsKey(UID))
        {
            return m_DistrictDataMap[UID].m_Name;
        }

        return null;
    }
}
