/*
 * Builds the card collection reward table from one CSV file at construction. ReadCSV moves a row
 * cursor from the first row until an empty line, fills an RTPCardListRewardCSV from ten named
 * columns per row and stores it under its reward id.
 */
using System.Collections.Generic;

/// <summary>
/// Card collection reward table keyed by CLReward_ID.
/// </summary>
public class RTPCardListRewardData
{
    /// <summary>
    /// Keyed by CLReward_ID as uint; written only by ReadCSV and not exposed by this class.
    /// </summary>
    private Dictionary<uint, RTPCardListRewardCSV> m_CardListRewardMap = new Dictionary<uint, RTPCardListRewardCSV>();

    public RTPCardListRewardData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated CLReward_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        // MoveFirst resets the cursor so the loop starts from the table's first row.
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPCardListRewardCSV reward = new RTPCardListRewardCSV();
            dt.Read("CLReward_ID", out reward.CLReward_ID);
            dt.Read("CLReward_Name", out reward.CLReward_Name);
            dt.Read("CLReward_CardType", out reward.CLReward_CardType);
            dt.Read("CLReward_CardTarget", out reward.CLReward_CardTarget);
            dt.Read("CLReward_RewardType", out reward.CLReward_RewardType);
            dt.Read("CLReward_RewardID", out reward.CLReward_RewardID);
            dt.Read("CLReward_CardNums", out reward.CLReward_CardNums);
            dt.Read("CLReward_RewardNums", out reward.CLReward_RewardNums);
            dt.Read("CLReward_Desc", out reward.CLReward_Desc);
            dt.Read("CLReward_Icon", out reward.CLReward_Icon);
            // Add throws on a repeated CLReward_ID.
            m_CardListRewardMap.Add(reward.CLReward_ID, reward);
            dt.MoveNext();
        }
    }
}
