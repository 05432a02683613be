using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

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
	public void RefreshMenu()
	{
		throw new System.NotImplementedException();
	}
	public void UpdateSpeedUpInfo(uint speedupFood, uint speedupCommand)
	{
		throw new System.NotImplementedException();
	}
}
