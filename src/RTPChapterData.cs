using System.Collections.Generic;

/// <summary>
/// Quest chapter table keyed by Chapter_ID.
/// </summary>
public class RTPChapterData
{
    private Dictionary<uint, RTPChapterCSV> m_ChapterDataMap = new Dictionary<uint, RTPChapterCSV>();

    public RTPChapterData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Chapter_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPChapterCSV chapter = new RTPChapterCSV();
            dt.Read("Chapter_ID", out chapter.Chapter_ID);
            dt.Read("Chapter_Type", out chapter.Chapter_Type);
            dt.Read("Chapter_Name", out chapter.Chapter_Name);
            dt.Read("Chapter_PreChapterID", out chapter.Chapter_PreChapterID);
            dt.Read("Chapter_ReqMinLevel", out chapter.Chapter_ReqMinLevel);
            dt.Read("Chapter_ReSetDay", out chapter.Chapter_ReSetDay);
            // Add throws on a repeated Chapter_ID.
            m_ChapterDataMap.Add(chapter.Chapter_ID, chapter);
            dt.MoveNext();
        }
    }
}
