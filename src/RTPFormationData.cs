/*
 * Loads the formation CSV into a private dictionary keyed by formation_id, starting from the
 * constructor. Each row fills a new RTPFormationCSV by column name. The one exception is
 * formation_position: it arrives as a list of bytes, and CopyList copies it into the row's own
 * byte array, whose length comes from RTPFormationCSV.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Formation table keyed by formation_id.
/// </summary>
public class RTPFormationData
{
    private Dictionary<uint, RTPFormationCSV> m_FormationDataMap = new Dictionary<uint, RTPFormationCSV>();

    public RTPFormationData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated formation_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPFormationCSV formation = new RTPFormationCSV();
            dt.Read("formation_index", out formation.formation_index);
            // formation_id is read before formation_position so that CopyList can name this row in
            // its error message.
            dt.Read("formation_id", out formation.formation_id);
            dt.Read("formation_Name", out formation.formation_Name);
            dt.Read("formation_mod_AdAtk", out formation.formation_mod_AdAtk);
            dt.Read("formation_mod_AdDef", out formation.formation_mod_AdDef);
            dt.Read("formation_mod_ApAtk", out formation.formation_mod_ApAtk);
            dt.Read("formation_mod_ApDef", out formation.formation_mod_ApDef);
            dt.Read("formation_mod_SkillEffect", out formation.formation_mod_SkillEffect);
            dt.Read("formation_mod_mp", out formation.formation_mod_mp);
            dt.Read("formation_learn_type", out formation.formation_learn_type);
            dt.Read("formation_learn_value", out formation.formation_learn_value);
            // Filled through the out parameter of dt.Read. It only carries the values, because the
            // row keeps its own array and not this list.
            List<byte> positions;
            dt.Read("formation_position", out positions);
            CopyList(positions, formation.formation_position, formation.formation_id);
            dt.Read("formation_Desc", out formation.formation_Desc);
            dt.Read("formation_request_level", out formation.formation_request_level);
            dt.Read("formation_request_chapter", out formation.formation_request_chapter);
            // Add throws on a repeated formation_id.
            m_FormationDataMap.Add(formation.formation_id, formation);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The row's array keeps its fixed length: a shorter list leaves the rest 0, a longer one
    /// throws.
    /// </summary>
    private void CopyList(List<byte> list, byte[] target, uint id)
    {
        // Checking first replaces the ArgumentException that List.CopyTo would throw with a
        // FormatException naming the formation and both counts. Example: a 9-slot array and 3
        // listed values fill indexes 0 to 2 and leave 3 to 8 as they were. A null list would throw
        // NullReferenceException here.
        if (list.Count > target.Length)
            throw new FormatException("formation_position of formation_id " + id + " lists " + list.Count + " values, more than its "
                + target.Length);
        list.CopyTo(target);
    }
}
