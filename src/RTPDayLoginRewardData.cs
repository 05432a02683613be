using System.Collections.Generic;

/// <summary>
/// Daily login reward table keyed by DLReward_ID.
/// </summary>
public class RTPDayLoginRewardData
{
    private Dictionary<uint, RTPDayLoginRewardCSV> m_DayLoginRewardMap = new Dictionary<uint, RTPDayLoginRewardCSV>();

    public RTPDayLoginRewardData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated DLReward_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPDayLoginRewardCSV reward = new RTPDayLoginRewardCSV();
            dt.Read("DLReward_ID", out reward.DLReward_ID);
            dt.Read("DLReward_Type", out reward.DLReward_Type);
            dt.Read("DLReward_RewardID", out reward.DLReward_RewardID);
            dt.Read("DLReward_Num", out reward.DLReward_Num);
            // Add throws on a repeated DLReward_ID.
            m_DayLoginRewardMap.Add(reward.DLReward_ID, reward);
            dt.MoveNext();
        }
    }
}
