/*
 * Loads the country war town table from a CSV file into a dictionary keyed by town_id when the
 * object is built. The constructor passes the file name to ReadCSV. ReadCSV gets a table from
 * DealWithCSV and walks it row by row from the start. For each row it copies the columns into a
 * new RTPTownCSV by column name and stores it under its id.
 */
using System.Collections.Generic;

/// <summary>
/// Country war town table keyed by town_id.
/// </summary>
public class RTPTownData
{
    /// <summary>
    /// Only ReadCSV fills this map. ReadCSV is public and never clears it, so calling it again with
    /// the same file throws on the first id that is already loaded.
    /// </summary>
    private Dictionary<uint, RTPTownCSV> m_TownDataMap = new Dictionary<uint, RTPTownCSV>();

    public RTPTownData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated town_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPTownCSV town = new RTPTownCSV();
            // Each Read fills one field through out by its column name, and the field's type
            // chooses the overload.
            dt.Read("town_id", out town.town_id);
            dt.Read("town_name", out town.town_name);
            dt.Read("town_icon", out town.town_icon);
            dt.Read("town_x", out town.town_x);
            dt.Read("town_y", out town.town_y);
            dt.Read("town_name_img", out town.town_name_img);
            dt.Read("town_type", out town.town_type);
            dt.Read("town_size", out town.town_size);
            dt.Read("town_groups", out town.town_groups);
            dt.Read("town_terrain", out town.town_terrain);
            dt.Read("town_bgid", out town.town_bgid);
            dt.Read("town_des1", out town.town_des1);
            dt.Read("town_fdes1", out town.town_fdes1);
            dt.Read("town_cTarget_id", out town.town_cTarget_id);
            dt.Read("town_cEnemy_id", out town.town_cEnemy_id);
            dt.Read("town_cTargetSkill_id", out town.town_cTargetSkill_id);
            dt.Read("town_mTarget_id", out town.town_mTarget_id);
            dt.Read("town_mEnemy_id", out town.town_mEnemy_id);
            dt.Read("town_nTargetSkill_id", out town.town_nTargetSkill_id);
            dt.Read("town_des2", out town.town_des2);
            dt.Read("town_fdes2", out town.town_fdes2);
            dt.Read("town_des3", out town.town_des3);
            dt.Read("town_fdes3", out town.town_fdes3);
            dt.Read("town_neighbour", out town.town_neighbour);
            // Add throws on a repeated town_id.
            m_TownDataMap.Add(town.town_id, town);
            // Without this step the loop would read the same row again, and Add would throw on its
            // id.
            dt.MoveNext();
        }
    }
}
