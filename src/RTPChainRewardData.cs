using System.Collections.Generic;

/// <summary>
/// Chain battle reward table keyed by chainReward_ID.
/// </summary>
public class RTPChainRewardData
{
    private Dictionary<uint, RTPChainRewardCSV> m_ChainRewardMap = new Dictionary<uint, RTPChainRewardCSV>();

    public RTPChainRewardData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated chainReward_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPChainRewardCSV reward = new RTPChainRewardCSV();
            dt.Read("chainReward_ID", out reward.chainReward_ID);
            dt.Read("chainReward_PointReq", out reward.chainReward_PointReq);
            dt.Read("chainReward_Desc", out reward.chainReward_Desc);
            // Add throws on a repeated chainReward_ID.
            m_ChainRewardMap.Add(reward.chainReward_ID, reward);
            dt.MoveNext();
        }
    }
}
