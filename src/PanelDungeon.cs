using UnityEngine;

/// <summary>
/// The dungeon (chain battle) panel: the state of the player's chain battle, Player.gChainBattle,
/// shown again on each of the chain battle's events, and whether the panel is frozen while a
/// started battle is under way.
/// </summary>
public class PanelDungeon : MonoBehaviour
{
	public UILabel labelFreeze;
	public UILabel labelResetInfo;
	public UILabel labelProgress;
	public UILabel labelRemainArmy;
	public UILabel labelExtraAttrib;
	public UILabel labelBattleEnd;

	/// <summary>
	/// Set by CB_DoChainBattle: true once the battle has started, false when it could not start.
	/// </summary>
	public bool freezePanel
	{
		set { labelFreeze.text = value ? Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DUNGEON_FROZEN") : string.Empty; }
	}

	/// <summary>
	/// The events are static and carry nothing, so each one shows the whole state again. Those a
	/// group sync raises come before Player takes the new chain battle; the sync event follows.
	/// </summary>
	void Awake()
	{
		Player.gameEventChainBattleSync += ShowChainBattle;
		RTPChainBattle.gameEventResetInfoUpdated += ShowChainBattle;
		RTPChainBattle.gameEventProgressUpdated += ShowChainBattle;
		RTPChainBattle.gameEventRemainArmyUpdated += ShowChainBattle;
		RTPChainBattle.gameEventExtraAttribUpdated += ShowChainBattle;
		RTPChainBattle.gameEventBattleEndStatusUpdated += ShowChainBattle;
	}

	/// <summary>
	/// Without a chain battle (none synced, or an empty group) the labels are blank.
	/// </summary>
	private void ShowChainBattle()
	{
		RTPChainBattle battle = Main.gPlayer.gChainBattle;
		StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
		labelResetInfo.text = battle == null ? string.Empty : string.Format(strings.Get("MSG_DUNGEON_RESET_INFO"), battle.remainFreeReset, battle.paidResetReq);
		labelProgress.text = battle == null ? string.Empty : string.Format(strings.Get("MSG_DUNGEON_PROGRESS"), battle.currentStage, battle.currentMark,
			battle.enemyID_Easy, battle.enemyID_Normal, battle.enemyID_Hard);
		labelRemainArmy.text = battle == null ? string.Empty : string.Format(strings.Get("MSG_DUNGEON_REMAIN_ARMY"), battle.remainArmy);
		labelExtraAttrib.text = battle == null ? string.Empty : string.Format(strings.Get("MSG_DUNGEON_EXTRA_ATTRIB"), battle.extraStr, battle.extraInt,
			battle.extraArms, battle.remainExtraPt);
		labelBattleEnd.text = battle == null || !battle.battleEnd ? string.Empty : strings.Get("MSG_DUNGEON_BATTLE_END");
	}
}
