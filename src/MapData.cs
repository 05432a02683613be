/*
 * Loads territory rows from a CSV into a dictionary of TerritoryInfoCSV keyed by map_id, then
 * answers lookups of name, icon, street battle and district code by that id. The whole dictionary
 * is also exposed, so callers can enumerate or change entries directly.
 */
using System.Collections.Generic;

public class MapData
{
    private Dictionary<uint, TerritoryInfoCSV> m_TerritoryDataMap = new Dictionary<uint, TerritoryInfoCSV>();

    public MapData(string fileName)
    {
        ReadCSV(fileName);
    }

    public Dictionary<uint, TerritoryInfoCSV> GetTerritoryDataMap()
    {
        return m_TerritoryDataMap;
    }

    /// <summary>
    /// Reads six columns per row, from the first row until the table reports an empty line. The
    /// other TerritoryInfoCSV strings are not read here and keep string.Empty. A repeated map_id
    /// makes Add throw.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            TerritoryInfoCSV mInfoCSV = new TerritoryInfoCSV();
            dt.Read("map_id", out mInfoCSV.UID);
            dt.Read("bonus", out mInfoCSV.m_Bonus);
            dt.Read("districtcode", out mInfoCSV.m_DistrictCode);
            dt.Read("street_name", out mInfoCSV.m_Name);
            dt.Read("street_icon", out mInfoCSV.m_Icon);
            dt.Read("street_battle", out mInfoCSV.m_street_battle);	
            m_TerritoryDataMap.Add(mInfoCSV.UID, mInfoCSV);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The string lookups here return null for an unknown id.
    /// </summary>
    public string GetTerritoryName(uint territory_id)
    {
        if (m_TerritoryDataMap.ContainsKey(territory_id))
        {
            return m_TerritoryDataMap[territory_id].m_Name;
        }

        return null;
    }

    public string GetTerritoryIcon(uint territory_id)
    {
        if (m_TerritoryDataMap.ContainsKey(territory_id))
        {
            return m_TerritoryDataMap[territory_id].m_Icon;
        }

        return null;
    }

    public string GetTerritoryStreenBattle(uint territory_id)
    {
        if (m_TerritoryDataMap.ContainsKey(territory_id))
        {
            return m_TerritoryDataMap[territory_id].m_street_battle;
        }

        return null;
    }

    /// <summary>
    /// An unknown id returns 0, which a caller cannot tell apart from a stored district code of 0.
    /// </summary>
    public uint GetDistrictcode(uint territory_id)
    {
        if (m_TerritoryDataMap.ContainsKey(territory_id))
        {
            return m_TerritoryDataMap[territory_id].m_DistrictCode;
        }

        return 0;
    }
}
