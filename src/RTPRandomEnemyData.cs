using System.Collections.Generic;

/// <summary>
/// Random enemy table keyed by random_enemy_id.
/// </summary>
public class RTPRandomEnemyData
{
    private Dictionary<uint, RTPRandomEnemyCSV> m_RandomEnemyDataMap = new Dictionary<uint, RTPRandomEnemyCSV>();

    public RTPRandomEnemyData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated random_enemy_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPRandomEnemyCSV enemy = new RTPRandomEnemyCSV();
            dt.Read("random_enemy_id", out enemy.random_enemy_id);
            dt.Read("random_enemy_name", out enemy.random_enemy_name);
            dt.Read("random_enemy_main_char_id", out enemy.random_enemy_main_char_id);
            dt.Read("random_enemy_total_time", out enemy.random_enemy_total_time);
            dt.Read("random_enemy_terrain_id", out enemy.random_enemy_terrain_id);
            dt.Read("random_enemy_weather_id", out enemy.random_enemy_weather_id);
            // Add throws on a repeated random_enemy_id.
            m_RandomEnemyDataMap.Add(enemy.random_enemy_id, enemy);
            dt.MoveNext();
        }
    }
}
