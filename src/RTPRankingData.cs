using System.Collections.Generic;

/// <summary>
/// Ranking table: the rankings in file order, since a row has no id.
/// </summary>
public class RTPRankingData
{
    private List<RTPRankingCSV> m_RankingList = new List<RTPRankingCSV>();

    public RTPRankingData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line. The order of the rows is the order GetRanking counts in.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPRankingCSV ranking = new RTPRankingCSV();
            dt.Read("ranking_name", out ranking.ranking_name);
            dt.Read("ranking_type", out ranking.ranking_type);
            dt.Read("ranking_scoreType", out ranking.ranking_scoreType);
            m_RankingList.Add(ranking);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The ranking at that place in the file; null past the last one.
    /// </summary>
    public RTPRankingCSV GetRanking(byte index)
    {
        if (index < m_RankingList.Count)
            return m_RankingList[index];
        return null;
    }

    public int RankingCount()
    {
        return m_RankingList.Count;
    }
}
