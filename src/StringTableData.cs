using System.Collections.Generic;

/// <summary>
/// Text table keyed by m_Key.
/// </summary>
public class StringTableData
{
    private Dictionary<string, StringTableCSV> m_StringTableMap = new Dictionary<string, StringTableCSV>();

    public StringTableData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated m_Key throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            StringTableCSV str = new StringTableCSV();
            dt.Read("m_Key", out str.m_Key);
            dt.Read("m_Message", out str.m_Message);
            // Add throws on a repeated m_Key.
            m_StringTableMap.Add(str.m_Key, str);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The message stored under the key. A key the table lacks gives the key itself: callers show
    /// the answer in popups and labels and pass it to string.Format, and several build the key from
    /// a server code, so a missing text shows up on screen as its key instead of a blank popup or
    /// a null that string.Format would throw on.
    /// </summary>
    public string Get(string key)
    {
        if (key != null && m_StringTableMap.ContainsKey(key))
            return m_StringTableMap[key].m_Message;
        return key;
    }
}
