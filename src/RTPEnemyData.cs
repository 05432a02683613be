using System.Collections.Generic;

/// <summary>
/// Enemy table keyed by enemy_id.
/// </summary>
public class RTPEnemyData
{
    private Dictionary<uint, RTPEnemyCSV> m_EnemyDataMap = new Dictionary<uint, RTPEnemyCSV>();

    public RTPEnemyData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated enemy_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPEnemyCSV enemy = new RTPEnemyCSV();
            dt.Read("enemy_id", out enemy.enemy_id);
            dt.Read("enemy_Name", out enemy.enemy_Name);
            dt.Read("enemy_PartnerA_ID", out enemy.enemy_PartnerA_ID);
            // Add throws on a repeated enemy_id.
            m_EnemyDataMap.Add(enemy.enemy_id, enemy);
            dt.MoveNext();
        }
    }
}
