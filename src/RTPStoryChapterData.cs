using System;
using System.Collections.Generic;

/// <summary>
/// Story chapter table keyed by Chapter_ID.
/// </summary>
public class RTPStoryChapterData
{
    private Dictionary<uint, RTPStoryChapterCSV> m_StoryChapterDataMap = new Dictionary<uint, RTPStoryChapterCSV>();

    public RTPStoryChapterData(string fileName)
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
            RTPStoryChapterCSV chapter = new RTPStoryChapterCSV();
            dt.Read("Chapter_ID", out chapter.Chapter_ID);
            dt.Read("Chapter_Type", out chapter.Chapter_Type);
            dt.Read("Chapter_Name", out chapter.Chapter_Name);
            dt.Read("Chapter_ReqMinLevel", out chapter.Chapter_ReqMinLevel);
            dt.Read("Chapter_ReSetDay", out chapter.Chapter_ReSetDay);
            dt.Read("Chapter_ReSetSkip", out chapter.Chapter_ReSetSkip);
            dt.Read("Chapter_StartDay", out chapter.Chapter_StartDay);
            dt.Read("Chapter_EndDay", out chapter.Chapter_EndDay);
            string weekDay;
            dt.Read("Chapter_WeekDay", out weekDay);
            chapter.hasWeekDay = ReadWeekDay(weekDay, out chapter.Chapter_WeekDay);
            dt.Read("Chapter_Reward_id", out chapter.Chapter_Reward_id);
            // Add throws on a repeated Chapter_ID.
            m_StoryChapterDataMap.Add(chapter.Chapter_ID, chapter);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// An empty cell means the chapter has no week day. Otherwise the cell is a day name
    /// ("Monday") or its number, 0 for Sunday to 6 for Saturday.
    /// </summary>
    private bool ReadWeekDay(string text, out DayOfWeek day)
    {
        day = DayOfWeek.Sunday;
        text = text.Trim();
        if (text.Length == 0)
            return false;
        if (!Enum.TryParse(text, true, out day) || !Enum.IsDefined(typeof(DayOfWeek), day))
            throw new FormatException("Chapter_WeekDay \"" + text + "\" is not a day of the week");
        return true;
    }
}
