/*
 * Loads the terrain table from a CSV file when the object is built, into a map keyed by
 * terrain_id. Each row carries a name and nine skill type columns. GetRTPTerrainData returns a
 * row, or null when the id has no row.
 */
using System.Collections.Generic;

/// <summary>
/// Terrain table keyed by terrain_id.
/// </summary>
public class RTPTerrainData
{
    /// <summary>
    /// Only ReadCSV fills this map and nothing clears it, so a second ReadCSV call throws on the
    /// first id that is already loaded.
    /// </summary>
    private Dictionary<uint, RTPTerrainCSV> m_TerrainDataMap = new Dictionary<uint, RTPTerrainCSV>();

    public RTPTerrainData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated terrain_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPTerrainCSV terrain = new RTPTerrainCSV();
            // The type of each out field picks which Read overload parses the cell.
            dt.Read("terrain_id", out terrain.terrain_id);
            dt.Read("terrain_Name", out terrain.terrain_Name);
            dt.Read("terrain_skillType1", out terrain.terrain_skillType1);
            dt.Read("terrain_skillType2", out terrain.terrain_skillType2);
            dt.Read("terrain_skillType3", out terrain.terrain_skillType3);
            dt.Read("terrain_skillType4", out terrain.terrain_skillType4);
            dt.Read("terrain_skillType5", out terrain.terrain_skillType5);
            dt.Read("terrain_skillType6", out terrain.terrain_skillType6);
            dt.Read("terrain_skillType7", out terrain.terrain_skillType7);
            dt.Read("terrain_skillType8", out terrain.terrain_skillType8);
            dt.Read("terrain_skillType9", out terrain.terrain_skillType9);
            // Add throws on a repeated terrain_id.
            m_TerrainDataMap.Add(terrain.terrain_id, terrain);
            dt.MoveNext();
        }
    }

    public RTPTerrainCSV GetRTPTerrainData(uint terrainID)
    {
        // The check avoids the indexer's exception for an unknown id, so callers must handle null.
        if (m_TerrainDataMap.ContainsKey(terrainID))
            return m_TerrainDataMap[terrainID];
        return null;
    }
}
