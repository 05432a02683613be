using System.Collections.Generic;

/// <summary>
/// Share reward table keyed by ShareReward_ID.
/// </summary>
public class RTPShareRewardData
{
    private Dictionary<int, RTPShareRewardCSV> m_ShareRewardMap = new Dictionary<int, RTPShareRewardCSV>();

    public RTPShareRewardData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated ShareReward_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPShareRewardCSV reward = new RTPShareRewardCSV();
            dt.Read("ShareReward_ID", out reward.ShareReward_ID);
            dt.Read("ShareReward_Type", out reward.ShareReward_Type);
            dt.Read("ShareReward_RewardID", out reward.ShareReward_RewardID);
            dt.Read("ShareReward_Num", out reward.ShareReward_Num);
            dt.Read("ShareRewardDefaultText", out reward.ShareRewardDefaultText);
            dt.Read("ShareRewardText", out reward.ShareRewardText);
            // Add throws on a repeated ShareReward_ID.
            m_ShareRewardMap.Add(reward.ShareReward_ID, reward);
            dt.MoveNext();
        }
    }
}
