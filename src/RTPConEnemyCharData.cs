/*
 * Builds the country war enemy character table from a CSV file when constructed. ReadCSV steps
 * through rows until an empty line, copying seventeen columns, including name, rarity, picture
 * columns, class, three skill ids and four talk columns, into an RTPConEnemyCharCSV stored under
 * enemy_id.
 */
using System.Collections.Generic;

/// <summary>
/// Country war enemy character table keyed by enemy_id.
/// </summary>
public class RTPConEnemyCharData
{
    /// <summary>
    /// Written only by ReadCSV; the class offers no method that reads it.
    /// </summary>
    private Dictionary<uint, RTPConEnemyCharCSV> m_ConEnemyCharMap = new Dictionary<uint, RTPConEnemyCharCSV>();

    public RTPConEnemyCharData(string fileName)
    {
        // The table is complete once the constructor returns, and a second ReadCSV call would
        // throw on the first id already present.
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
            RTPConEnemyCharCSV enemy = new RTPConEnemyCharCSV();
            dt.Read("enemy_id", out enemy.enemy_id);
            dt.Read("enemy_Name", out enemy.enemy_Name);
            dt.Read("enemy_rare", out enemy.enemy_rare);
            dt.Read("enemy_reinNum", out enemy.enemy_reinNum);
            dt.Read("enemy_Pic", out enemy.enemy_Pic);
            dt.Read("enemy_DisplayPic", out enemy.enemy_DisplayPic);
            dt.Read("enemy_moduleID", out enemy.enemy_moduleID);
            dt.Read("enemy_Sex", out enemy.enemy_Sex);
            dt.Read("enemy_Class1", out enemy.enemy_Class1);
            dt.Read("enemy_Arms", out enemy.enemy_Arms);
            // The three skill ids are separate fields, read in slot order one to three.
            dt.Read("enemy_skill1ID", out enemy.enemy_skill1ID);
            dt.Read("enemy_skill2ID", out enemy.enemy_skill2ID);
            dt.Read("enemy_skill3ID", out enemy.enemy_skill3ID);
            dt.Read("enemy_TalkStWar", out enemy.enemy_TalkStWar);
            dt.Read("enemy_TalkASingled", out enemy.enemy_TalkASingled);
            dt.Read("enemy_TalkBSingled", out enemy.enemy_TalkBSingled);
            dt.Read("enemy_TalkWinSingled", out enemy.enemy_TalkWinSingled);
            // Add throws on a repeated enemy_id.
            m_ConEnemyCharMap.Add(enemy.enemy_id, enemy);
            dt.MoveNext();
        }
    }
}
