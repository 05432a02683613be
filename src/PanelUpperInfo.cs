using UnityEngine;

/// <summary>
/// The account bar at the top of the screen: name, level, exp, money, food and command with their
/// bars, the recovery countdowns and the recovery speed-up. The account's update hooks set single
/// labels; RefreshMenu fills them all from the account the player holds, in the same formats.
/// </summary>
public class PanelUpperInfo : MonoBehaviour
{
	public UILabel accountName;
	public UILabel levelLabel;
	public UILabel expLabel;
	public UILabel moneyLabel;
	public UILabel GMoneyLabel;
	public UILabel energyFood;
	public UILabel energyCommand;
	public UISlider expSlider;
	public UISlider foodSlider;
	public UISlider commandSlider;
	public UILabel speedupFoodLabel;
	public UILabel speedupCommandLabel;
	public UILabel recoveryFoodLabel;
	public UILabel recoveryCommandLabel;

	/// <summary>
	/// Player.Update counts the recovery timers down, so they are shown again each frame.
	/// </summary>
	void Update()
	{
		RTPAccount account = Main.gPlayer.gAccount;
		if (account != null)
		{
			recoveryFoodLabel.text = PanelGuild.TimeText(account.nextFoodRecovery);
			recoveryCommandLabel.text = PanelGuild.TimeText(account.nextCommandRecovery);
		}
	}

	public void RefreshMenu()
	{
		RTPAccount account = Main.gPlayer.gAccount;
		accountName.text = account.nickName;
		levelLabel.text = " " + account.LV.ToString();
		expLabel.text = account.exp.ToString() + "/" + account.nextLVexp;
		expSlider.sliderValue = (float)account.exp / account.nextLVexp;
		moneyLabel.text = account.money.ToString();
		GMoneyLabel.text = account.gMoney.ToString();
		energyFood.text = account.actionPointFood.ToString() + "/" + account.maxActionPointFood.ToString();
		foodSlider.sliderValue = (float)account.actionPointFood / account.maxActionPointFood;
		energyCommand.text = account.actionPointCommand.ToString() + "/" + account.maxActionPointCommand.ToString();
		commandSlider.sliderValue = (float)account.actionPointCommand / account.maxActionPointCommand;
		UpdateSpeedUpInfo(account.speedupFood, account.speedupCommand);
	}

	public void UpdateSpeedUpInfo(uint speedupFood, uint speedupCommand)
	{
		speedupFoodLabel.text = speedupFood.ToString();
		speedupCommandLabel.text = speedupCommand.ToString();
	}
}
