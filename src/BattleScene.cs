using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The battle scene: one row per wave it is given (target, background, weather and terrain) with a
/// row per unit of the wave, and for a chain battle the total waves and the enemy team's name. The
/// turns and the result object are not shown. A click closes the scene and lets popups show again.
/// </summary>
public class BattleScene : MonoBehaviour
{
	public UILabel labelTotalWave;
	public UILabel labelTeamName;
	public Transform waveList;

	public void InitBattleScene(List<BattleInfo> battleInfos, NetObject battleResult, bool isChainBattle, uint totalWave, string targetTeamName, bool isCountryWar)
	{
		gameObject.SetActive(true);
		StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
		labelTotalWave.text = isChainBattle ? string.Format(strings.Get("MSG_BATTLE_TOTAL_WAVE"), totalWave) : string.Empty;
		labelTeamName.text = isChainBattle ? targetTeamName : string.Empty;
		Common.DestroyChildren(waveList);
		// Most handlers clear battleInfos right after this call, so every row is made now.
		foreach (BattleInfo info in battleInfos)
		{
			Common.AddLabelRow(waveList, "wave", string.Format(strings.Get("MSG_BATTLE_WAVE"), info.waveNum, info.targetNickName,
				info.bgID, WeatherName(info.weatherID), TerrainName(info.terrainID)));
			for (int i = 0; i < info.battleUnitData.GetCount(); i++)
			{
				BattleUnit unit = (BattleUnit)info.battleUnitData.GetChild(i);
				Common.AddLabelRow(waveList, "unit", string.Format(strings.Get("MSG_BATTLE_UNIT"), PartnerName(unit.partner_id),
					unit.pos, unit.cur_ARMS, unit.max_ARMS));
			}
		}
	}

	/// <summary>
	/// Closing the scene ends the battle the handler asked to show (needShowBattle), and the popups
	/// it held back (canShowPopup) may show again.
	/// </summary>
	void OnClick()
	{
		gameObject.SetActive(false);
		Main.gUIManager.needShowBattle = false;
		Main.gUIManager.canShowPopup = true;
	}

	/// <summary>
	/// The name in the weather table, or the id itself when the table has no such weather (a chain
	/// battle's waves carry none: 0).
	/// </summary>
	public static string WeatherName(uint weatherID)
	{
		RTPWeatherCSV weather = Main.gGlobal.gCSVManager.m_rtpWeatherData.GetRTPWeatherData(weatherID);
		return weather != null ? weather.weather_Name : weatherID.ToString();
	}

	public static string TerrainName(uint terrainID)
	{
		RTPTerrainCSV terrain = Main.gGlobal.gCSVManager.m_rtpTerrainData.GetRTPTerrainData(terrainID);
		return terrain != null ? terrain.terrain_Name : terrainID.ToString();
	}

	public static string PartnerName(uint partnerID)
	{
		RTPPartnerCSV partner = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(partnerID);
		return partner != null ? partner.Char_Name : partnerID.ToString();
	}
}
