using System.Collections.Generic;

/// <summary>
/// Chain battle enemy team table keyed by chainTeamEnemyID.
/// </summary>
public class RTPChainEnemyTeamData
{
    private Dictionary<uint, RTPChainEnemyTeamCSV> m_ChainEnemyTeamMap = new Dictionary<uint, RTPChainEnemyTeamCSV>();

    public RTPChainEnemyTeamData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated chainTeamEnemyID throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPChainEnemyTeamCSV team = new RTPChainEnemyTeamCSV();
            dt.Read("chainTeamEnemyID", out team.chainTeamEnemyID);
            dt.Read("chainTeamEnemyName", out team.chainTeamEnemyName);
            dt.Read("chainTeamEnemyPicID", out team.chainTeamEnemyPicID);
            dt.Read("chainTeamEnemyPoint", out team.chainTeamEnemyPoint);
            // Add throws on a repeated chainTeamEnemyID.
            m_ChainEnemyTeamMap.Add(team.chainTeamEnemyID, team);
            dt.MoveNext();
        }
    }
}
