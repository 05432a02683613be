/// <summary>
/// Turns each chain battle update from the server into a static event with no arguments, covering
/// reset info, progress, remaining army, extra attributes and battle end. No handler checks which
/// instance changed or passes its arguments on, so subscribers read the new values from the chain
/// battle object themselves. An event with no subscribers is skipped by its null check.
/// </summary>
public class RTPChainBattle : RTPChainBattle_Client
{
	public static event System.Action gameEventResetInfoUpdated;
	public static event System.Action gameEventProgressUpdated;
	public static event System.Action gameEventRemainArmyUpdated;
	public static event System.Action gameEventExtraAttribUpdated;
	public static event System.Action gameEventBattleEndStatusUpdated;
	
	public override void OnUpdateResetInfo(uint remainFreeReset, uint paidResetReq)
	{
		if (gameEventResetInfoUpdated != null) gameEventResetInfoUpdated();
	}

	public override void OnUpdateProgress(uint currentStage, uint currentMark, uint enemyID_Easy, uint enemyID_Normal, uint enemyID_Hard)
	{
		if (gameEventProgressUpdated != null) gameEventProgressUpdated();
	}

	public override void OnUpdateRemainArmy(byte remainArmy)
	{
		if (gameEventRemainArmyUpdated != null) gameEventRemainArmyUpdated();
	}

	public override void OnUpdateExtraAttrib(ushort extraStr, ushort extraInt, ushort extraArms, ushort remainExtraPt)
	{
		if (gameEventExtraAttribUpdated != null) gameEventExtraAttribUpdated();
	}

	public override void OnUpdateBattleEnd(bool battleEnd)
	{
		if (gameEventBattleEndStatusUpdated != null) gameEventBattleEndStatusUpdated();
	}
}
