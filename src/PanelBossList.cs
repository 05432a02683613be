using UnityEngine;

/// <summary>
/// The boss list: the player's random enemies still being fought (Player.sProcessingEnemyMap),
/// then the completed ones (Player.sCompletedEnemyMap), one row each.
/// </summary>
public class PanelBossList : MonoBehaviour
{
	public Transform processingList;
	public Transform completedList;

	public void SetupList()
	{
		Common.DestroyChildren(processingList);
		foreach (RTPRandomEnemy enemy in Main.gPlayer.sProcessingEnemyMap.Values)
		{
			Common.AddLabelRow(processingList, "processingBoss", PanelBossDetail.EnemyText(enemy));
		}
		Common.DestroyChildren(completedList);
		foreach (RTPRandomEnemy enemy in Main.gPlayer.sCompletedEnemyMap.Values)
		{
			Common.AddLabelRow(completedList, "completedBoss", PanelBossDetail.EnemyText(enemy));
		}
	}
}
