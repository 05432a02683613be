using System;
using System.Linq;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// One random enemy (a boss): who it is, its HP, the weather and terrain it is fought in, whether
/// the player comes as a helper, and the list of hits it has taken.
/// </summary>
public class PanelBossDetail : MonoBehaviour
{
	public UILabel labelUID;
	public UILabel labelEnemy;
	public UILabel labelWeather;
	public UILabel labelTerrain;
	public UILabel labelHelper;
	public Transform hitList;

	public void InitWithData(RTPRandomEnemy enemy, uint weatherId, uint terrainId, bool isHelper)
	{
		gameObject.SetActive(true);
		labelUID.text = enemy.UID.ToString();
		labelEnemy.text = EnemyText(enemy);
		labelWeather.text = BattleScene.WeatherName(weatherId);
		labelTerrain.text = BattleScene.TerrainName(terrainId);
		labelHelper.text = isHelper ? Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_DETAIL_HELPER") : string.Empty;
	}

	/// <summary>
	/// recordGroup holds RTPRandomEnemyRecord children; attackTime is in Unix seconds. The enemy
	/// line is blank when the player holds no boss of that UID.
	/// </summary>
	public void SetupHitList(uint randomEnemyUID, NetGroup recordGroup, uint terrainId, uint weatherId)
	{
		labelUID.text = randomEnemyUID.ToString();
		RTPRandomEnemy enemy = Main.gPlayer.sProcessingEnemyMap.Values.Concat(Main.gPlayer.sCompletedEnemyMap.Values).FirstOrDefault(e => e.UID == randomEnemyUID);
		labelEnemy.text = enemy != null ? EnemyText(enemy) : string.Empty;
		labelWeather.text = BattleScene.WeatherName(weatherId);
		labelTerrain.text = BattleScene.TerrainName(terrainId);
		Common.DestroyChildren(hitList);
		for (int i = 0; i < recordGroup.GetCount(); i++)
		{
			RTPRandomEnemyRecord record = (RTPRandomEnemyRecord)recordGroup.GetChild(i);
			DateTime attackTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(record.attackTime).ToLocalTime();
			Common.AddLabelRow(hitList, "hit", string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_HIT_ROW"),
				record.attackerName, record.damage, attackTime));
		}
	}

	public void HidePanel()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// One line for an enemy, as the boss list and this panel show it.
	/// </summary>
	public static string EnemyText(RTPRandomEnemy enemy)
	{
		return string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ROW"), enemy.enemyID, enemy.level, enemy.curHp, enemy.maxHp);
	}
}
