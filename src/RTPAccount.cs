/*
 * Reflects server updates to the player's account into the top info bar, the market gem label and
 * the card panel, and rebroadcasts some changes as static events. Most handlers return unless this
 * instance is the account held by Main.gGlobal.gPlayer. Most then also return while
 * Main.gUIManager.canUpdateAccount is false. Label text is built from the fields of
 * Main.gPlayer.gAccount rather than from the handler arguments. The stop-war handler turns a Unix
 * timestamp into whole seconds left and keeps them in stopWarDeltaTime.
 */
using UnityEngine;
using System;

public class RTPAccount : RTPAccount_Client
{
	/// <summary>
	/// These static events carry no arguments, so subscribers read the new values from the account
	/// themselves. Each fires for any instance that passes its handler's check.
	/// </summary>
	public static event Action gameEventBattleUnitCountUpdated;
	public static event Action gameEventEnableDefendTeamUpdated;
	public static event Action gameEventAccountSTRStoneUpdated;
	public static event Action gameEventAccountINTStoneUpdated;
	public static event Action gameEventAccountARMSStoneUpdated;
	
	/// <summary>
	/// Seconds left until the stop-war time, set by OnUpdateStopWarTime, and 0 once that time has
	/// passed.
	/// </summary>
	public uint stopWarDeltaTime;
	
	public override void CB_AddValueResult (byte result, string receiptKey)
	{
	}
	
	public override void OnUpdateStopWarTime(uint StopWarTime)
	{
		// Unlike the other handlers, this one also continues when the player has no account yet,
		// not only when this is the player's account.
		if (this != Main.gGlobal.gPlayer.gAccount && Main.gGlobal.gPlayer.gAccount != null) return;
		
		// StopWarTime counts seconds from the Unix epoch. ToLocalTime treats this unspecified-kind
		// epoch value as UTC before converting it to local time.
		System.DateTime pointTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
		pointTime = pointTime.AddSeconds(StopWarTime).ToLocalTime();
		
		System.TimeSpan delta = pointTime.Subtract(Main.CurrentDateTime());
		
		// Example: a stop-war time 90.6 s after Main.CurrentDateTime() gives 90, since the cast
		// drops the fraction, and a time in the past gives 0.
		if (delta.TotalSeconds > 0)
		{
			this.stopWarDeltaTime = (uint)delta.TotalSeconds;
		}
		else
		{
			this.stopWarDeltaTime = 0;
		}
	}
	
	public override void OnUpdateInfo (string nickName)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			// Shows the stored nickName, not the argument.
			Main.gUIManager.panelUpperInfo.accountName.text = Main.gPlayer.gAccount.nickName;
		}
	}
	
	public override void OnUpdateLV (ushort LV)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelUpperInfo.levelLabel.text = " "+Main.gPlayer.gAccount.LV.ToString();
		}

	}
	
	public override void OnUpdateExp (uint exp)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelUpperInfo.expLabel.text = Main.gPlayer.gAccount.exp.ToString()+"/"+Main.gPlayer.gAccount.nextLVexp;
			// The ratio is a float division, so exp 30 and nextLVexp 120 give the slider 0.25. A
			// nextLVexp of 0 yields Infinity or NaN rather than an exception.
			Main.gUIManager.panelUpperInfo.expSlider.sliderValue = (float)Main.gPlayer.gAccount.exp / Main.gPlayer.gAccount.nextLVexp;
		}
	}
	
	public override void OnUpdateNextLVexp (uint nextLVexp)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			// Sets the same text and slider as OnUpdateExp, so a change to either value redraws
			// the bar.
			Main.gUIManager.panelUpperInfo.expLabel.text = Main.gPlayer.gAccount.exp.ToString()+"/"+Main.gPlayer.gAccount.nextLVexp;
			Main.gUIManager.panelUpperInfo.expSlider.sliderValue = (float)Main.gPlayer.gAccount.exp / Main.gPlayer.gAccount.nextLVexp;
		}
	}
	
	public override void OnUpdateMoney (uint money)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelUpperInfo.moneyLabel.text = Main.gPlayer.gAccount.money.ToString();
		}
	}
	
	public override void OnUpdateGem (uint gem)
	{
		// This handler has no canUpdateAccount check, and it writes to the market panel rather
		// than the top bar.
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.panelMarket != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelMarket.labelGemNum.text = Main.gPlayer.gAccount.gem.ToString();
		}
	}
	
	public override void OnUpdateGMoney (uint gMoney)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelUpperInfo.GMoneyLabel.text = Main.gPlayer.gAccount.gMoney.ToString();
		}
	}
	
	public override void OnUpdateActionPointFood (uint actionPointFood, uint maxActionPointFood)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			// Shown as current/max, for example 12/50, and the slider below then gets 12/50 =
			// 0.24.
			Main.gUIManager.panelUpperInfo.energyFood.text = Main.gPlayer.gAccount.actionPointFood.ToString()+"/"+Main.gPlayer.gAccount.maxActionPointFood.ToString();
			
			Main.gUIManager.panelUpperInfo.foodSlider.sliderValue = (float)Main.gPlayer.gAccount.actionPointFood / Main.gPlayer.gAccount.maxActionPointFood;
		}
	}
	
	public override void OnUpdateActionPointCommand (uint actionPointCommand, uint maxActionPointCommand)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			Main.gUIManager.panelUpperInfo.energyCommand.text = Main.gPlayer.gAccount.actionPointCommand.ToString()+"/"+Main.gPlayer.gAccount.maxActionPointCommand.ToString();
			Main.gUIManager.panelUpperInfo.commandSlider.sliderValue = (float)Main.gPlayer.gAccount.actionPointCommand / Main.gPlayer.gAccount.maxActionPointCommand;
		}
	}
	
	public override void OnUpdateBattleFormation (uint battleFormation)
	{

	}
	
	/// <summary>
	/// Raised without the ownership check the other handlers use, so an update to any account
	/// instance fires it.
	/// </summary>
	public override void OnUpdateBattleUnitCount(byte battleUnitCount)
	{
		if (gameEventBattleUnitCountUpdated != null) gameEventBattleUnitCountUpdated();
	}
	
	public override void OnUpdateRecoverySpeedup (uint speedupFood, uint speedupCommand)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.panelUpperInfo != null && Main.gPlayer != null && Main.gPlayer.gAccount != null)
		{
			// Passes its arguments straight through, unlike the label handlers, which read stored
			// fields.
			Main.gUIManager.panelUpperInfo.UpdateSpeedUpInfo(speedupFood, speedupCommand);
		}
	}
	
	public override void OnUpdateEnableDefendTeam(byte enableDefendTeam)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;

		if (gameEventEnableDefendTeamUpdated != null) gameEventEnableDefendTeamUpdated();
	}
	
	public override void OnUpdateSTRStone(uint strStone)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (gameEventAccountSTRStoneUpdated != null) gameEventAccountSTRStoneUpdated();
	}
	
	public override void OnUpdateINTStone(uint intStone)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (gameEventAccountINTStoneUpdated != null) gameEventAccountINTStoneUpdated();
	}
	
	public override void OnUpdateArmsStone(uint armsStone)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (gameEventAccountARMSStoneUpdated != null) gameEventAccountARMSStoneUpdated();
	}

	public override void OnUpdateNextGuildTaskAvailableTime(uint nextGuildTaskAvailableTime)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
	}

	/// <summary>
	/// Has no ownership or canUpdateAccount check, and the card panel redraws its slot text from
	/// its own data.
	/// </summary>
	public override void OnUpdateMaxCard (ushort max_CardPartner, ushort max_CardItem)
	{
		if (Main.gUIManager.panelCard != null)
		{
			Main.gUIManager.panelCard.UpdateMaxSlotText ();
		}
	}

	public override void OnUpdateCMoney(uint cmoney)
	{
		if (this != Main.gGlobal.gPlayer.gAccount) return;
		
		if (Main.gUIManager.canUpdateAccount == false) return;
	}
}
