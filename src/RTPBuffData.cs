/*
 * Loads a buff table from a CSV file into a dictionary keyed by buff id. The constructor runs
 * ReadCSV, which walks the rows with MoveFirst, IsLineEmpty and MoveNext, copies each named column
 * into a new RTPBuffCSV and stores it.
 */
using System.Collections.Generic;

/// <summary>
/// Buff table keyed by buff_id.
/// </summary>
public class RTPBuffData
{
    /// <summary>
    /// Filled only by ReadCSV; keys are int here, unlike the uint keys of the other tables in this
    /// set.
    /// </summary>
    private Dictionary<int, RTPBuffCSV> m_BuffDataMap = new Dictionary<int, RTPBuffCSV>();

    public RTPBuffData(string fileName)
    {
        // Calling ReadCSV again on the same object adds to the existing map, so any id already
        // loaded throws.
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated buff_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPBuffCSV buff = new RTPBuffCSV();
            dt.Read("buff_id", out buff.buff_id);
            dt.Read("buff_Name", out buff.buff_Name);
            dt.Read("buff_type", out buff.buff_type);
            dt.Read("buff_Form", out buff.buff_Form);
            dt.Read("buff_ADATK", out buff.buff_ADATK);
            dt.Read("buff_ADDEF", out buff.buff_ADDEF);
            dt.Read("buff_APATK", out buff.buff_APATK);
            dt.Read("buff_APDEF", out buff.buff_APDEF);
            dt.Read("buff_STR", out buff.buff_STR);
            dt.Read("buff_INT", out buff.buff_INT);
            dt.Read("buff_HPaffect", out buff.buff_HPaffect);
            dt.Read("buff_MPaffect", out buff.buff_MPaffect);
            dt.Read("buff_fanction", out buff.buff_fanction);
            dt.Read("buff_Effect_S", out buff.buff_Effect_S);
            dt.Read("buff_Effect_H", out buff.buff_Effect_H);
            dt.Read("buff_functionDes", out buff.buff_functionDes);
            // Add throws on a repeated buff_id.
            m_BuffDataMap.Add(buff.buff_id, buff);
            // Without this advance the loop would see the same row again, and the second Add would
            // throw.
            dt.MoveNext();
        }
    }
}
