using System.Collections.Generic;

/// <summary>
/// Challenge chapter table keyed by Challenge_ChapterID.
/// </summary>
public class RTPChallengeChapterData
{
    private Dictionary<uint, RTPChallengeChapterCSV> m_ChallengeChapterMap = new Dictionary<uint, RTPChallengeChapterCSV>();

    public RTPChallengeChapterData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Challenge_ChapterID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPChallengeChapterCSV chapter = new RTPChallengeChapterCSV();
            dt.Read("Challenge_ChapterID", out chapter.Challenge_ChapterID);
            dt.Read("Challenge_ChapterType", out chapter.Challenge_ChapterType);
            dt.Read("Challenge_ChapterName", out chapter.Challenge_ChapterName);
            dt.Read("Challenge_ChapterStatus", out chapter.Challenge_ChapterStatus);
            dt.Read("Challenge_StartDay", out chapter.Challenge_StartDay);
            dt.Read("Challenge_EndDay", out chapter.Challenge_EndDay);
            // Add throws on a repeated Challenge_ChapterID.
            m_ChallengeChapterMap.Add(chapter.Challenge_ChapterID, chapter);
            dt.MoveNext();
        }
    }
}
