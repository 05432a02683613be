/*
 * Loads challenge definitions from a CSV file into a map keyed by Challenge_ID and offers lookup
 * by id. The constructor runs ReadCSV, which reads twenty columns per row, including five
 * condition and condition-type pairs, until an empty line; GetChallenge then reads from the
 * finished map.
 */
using System.Collections.Generic;

/// <summary>
/// Challenge table keyed by Challenge_ID.
/// </summary>
public class RTPChallengeData
{
    /// <summary>
    /// Only ReadCSV writes this map, and GetChallenge is its only reader.
    /// </summary>
    private Dictionary<uint, RTPChallengeCSV> m_ChallengeDataMap = new Dictionary<uint, RTPChallengeCSV>();

    public RTPChallengeData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Challenge_ID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPChallengeCSV challenge = new RTPChallengeCSV();
            dt.Read("Challenge_ID", out challenge.Challenge_ID);
            // The chapter id is stored as read; nothing here checks it against a chapter table.
            dt.Read("Challenge_ChapterID", out challenge.Challenge_ChapterID);
            dt.Read("Challenge_Name", out challenge.Challenge_Name);
            dt.Read("Challenge_Desc", out challenge.Challenge_Desc);
            dt.Read("Challenge_ConditionDesc", out challenge.Challenge_ConditionDesc);
            dt.Read("Challenge_Condition01", out challenge.Challenge_Condition01);
            dt.Read("Challenge_Condition01Type", out challenge.Challenge_Condition01Type);
            dt.Read("Challenge_Condition02", out challenge.Challenge_Condition02);
            dt.Read("Challenge_Condition02Type", out challenge.Challenge_Condition02Type);
            dt.Read("Challenge_Condition03", out challenge.Challenge_Condition03);
            dt.Read("Challenge_Condition03Type", out challenge.Challenge_Condition03Type);
            dt.Read("Challenge_Condition04", out challenge.Challenge_Condition04);
            dt.Read("Challenge_Condition04Type", out challenge.Challenge_Condition04Type);
            dt.Read("Challenge_Condition05", out challenge.Challenge_Condition05);
            dt.Read("Challenge_Condition05Type", out challenge.Challenge_Condition05Type);
            dt.Read("Challenge_PreChallegne", out challenge.Challenge_PreChallegne);
            dt.Read("Challenge_TargetID", out challenge.Challenge_TargetID);
            dt.Read("Challenge_RewardType", out challenge.Challenge_RewardType);
            dt.Read("Challenge_RewardID", out challenge.Challenge_RewardID);
            dt.Read("Challenge_RewardDesc", out challenge.Challenge_RewardDesc);
            // Add throws on a repeated Challenge_ID.
            m_ChallengeDataMap.Add(challenge.Challenge_ID, challenge);
            // Advancing here is what ends the loop; reading the same row again would make Add
            // throw.
            dt.MoveNext();
        }
    }

    /// <summary>
    /// Returns the stored row for the id, or null when the id was never loaded, so callers must
    /// test for null; for an empty table every id gives null.
    /// </summary>
    public RTPChallengeCSV GetChallenge(uint challengeID)
    {
        // ContainsKey guards the indexer, which would throw KeyNotFoundException for a missing
        // key.
        if (m_ChallengeDataMap.ContainsKey(challengeID))
            return m_ChallengeDataMap[challengeID];
        return null;
    }
}
