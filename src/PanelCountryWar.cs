using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The country war map. The town whose status and reserve came last is the current city
/// (currentCityId): its reserves, scores, winning side, weather, guards and random enemy are shown.
/// Every town's battle effect and guild, the guards of the guild, the ranking and the war period are
/// listed, and each request's result shows in a popup.
/// </summary>
public class PanelCountryWar : MonoBehaviour
{
	public uint currentCityId;

	public UILabel labelReserve;
	public UILabel labelAttackReserve;
	public UILabel labelGuildScore;
	public UILabel labelRandomEnemy;
	public UILabel labelScores;
	public UILabel labelWinSide;
	public UILabel labelWeather;
	public UILabel labelDefendMember;
	public UILabel labelPeriod;
	public UILabel labelRankType;
	public UILabel labelRankPage;
	public UILabel labelCurRanking;
	public UILabel labelRankUpdateTime;
	public Transform rankList;
	public Transform guardList;
	public Transform townEffectList;
	public Transform cityGuildList;

	/// <summary>
	/// The current town's random enemy, shown while its city status says an enemy appeared.
	/// </summary>
	private RTPCountryWarRandomEnemy townEnemy;

	/// <summary>
	/// reserve is the player's guild's in the town, attackReserve the attackers'.
	/// </summary>
	public void SetTownInfo(RTPCountryWarReserveAndSupply reserve, RTPCountryWarReserveAndSupply attackReserve, uint guildScore)
	{
		// A town without the guild's reserve (none sent) keeps the current city.
		if (reserve != null)
		{
			currentCityId = reserve.cityId;
		}
		ShowReserve(labelReserve, reserve);
		ShowReserve(labelAttackReserve, attackReserve);
		CWUpdateTownGuildScore(guildScore);
	}

	public void UpdateTownRandomEnemy(RTPCountryWarRandomEnemy enemy, bool isInit)
	{
		townEnemy = enemy;
		labelRandomEnemy.text = EnemyText(enemy);
	}

	public void ChangeBaseCityResult(byte iResult)
	{
		ShowResult("MSG_COUNTRYWAR_CHANGE_BASE_CITY_" + iResult);
	}

	public void ChangeGuardMemberResult(byte iResult)
	{
		ShowResult("MSG_COUNTRYWAR_CHANGE_GUARD_MEMBER_" + iResult);
	}

	/// <summary>
	/// Success (0) shows the new reserve and score, and the battle itself follows; a failure code
	/// shows its text.
	/// </summary>
	public void JoinBattleResult(byte iResult, RTPCountryWarReserveAndSupply reserve, uint guildScore)
	{
		if (iResult == 0)
		{
			ShowReserve(labelReserve, reserve);
			CWUpdateTownGuildScore(guildScore);
		}
		else
		{
			ShowResult("MSG_COUNTRYWAR_JOIN_BATTLE_FAIL_" + iResult);
		}
	}

	public void addSupplyResult(byte iResult, uint supplyCount, RTPCountryWarReserveAndSupply reserve)
	{
		if (iResult == 0)
		{
			ShowReserve(labelReserve, reserve);
		}
		ShowResult("MSG_COUNTRYWAR_ADD_SUPPLY_" + iResult, supplyCount);
	}

	public void HelpBattleResult(byte iResult, RTPCountryWarReserveAndSupply reserve, uint guildScore)
	{
		if (iResult == 0)
		{
			ShowReserve(labelReserve, reserve);
			CWUpdateTownGuildScore(guildScore);
		}
		else
		{
			ShowResult("MSG_COUNTRYWAR_HELP_BATTLE_FAIL_" + iResult);
		}
	}

	public void ContBattleResult(byte iResult)
	{
		ShowResult("MSG_COUNTRYWAR_CONT_BATTLE_" + iResult);
	}

	public void recoverTirenessResult(byte iResult)
	{
		ShowResult("MSG_COUNTRYWAR_RECOVER_TIRENESS_" + iResult);
	}

	public void UpdateCountryWarPeriod(bool isCountryPeriod, uint currentSectionEndtime)
	{
		labelPeriod.text = string.Format(Text(isCountryPeriod ? "MSG_COUNTRYWAR_PERIOD_WAR" : "MSG_COUNTRYWAR_PERIOD_PEACE"), LocalTime(currentSectionEndtime));
	}

	public void SummarizeStatusResult(byte iResult, uint guildScore)
	{
		CWUpdateTownGuildScore(guildScore);
		ShowResult("MSG_COUNTRYWAR_SUMMARIZE_" + iResult, guildScore);
	}

	/// <summary>
	/// rankGroup holds RTPCountryWarRank children from rank iRanking on; iCurRanking is the player's.
	/// </summary>
	public void SetupRankingList(byte iType, uint iCurRanking, uint iLastUpdateTime, uint iRanking, uint iTotalSize, NetGroup rankGroup)
	{
		labelRankType.text = string.Format(Text("MSG_COUNTRYWAR_RANKING_TYPE"), iType);
		labelRankPage.text = string.Format("{0} / {1}", iRanking, iTotalSize);
		labelCurRanking.text = string.Format(Text("MSG_RANKING_RANK"), iCurRanking);
		labelRankUpdateTime.text = string.Format(Text("MSG_COUNTRYWAR_RANKING_UPDATE_TIME"), LocalTime(iLastUpdateTime));
		Common.DestroyChildren(rankList);
		for (int i = 0; i < rankGroup.GetCount(); i++)
		{
			RTPCountryWarRank rank = (RTPCountryWarRank)rankGroup.GetChild(i);
			Common.AddLabelRow(rankList, "rank", string.Format(Text("MSG_COUNTRYWAR_RANKING_ROW"), iRanking + i, rank.name, rank.guildName, rank.score));
		}
	}

	/// <summary>
	/// The two lists run in parallel: member memberIdList[i] guards town townIdList[i].
	/// </summary>
	public void SyncAllGuardMember(List<uint> memberIdList, List<uint> townIdList)
	{
		Common.DestroyChildren(guardList);
		for (int i = 0; i < memberIdList.Count; i++)
		{
			RTPGuildMember member;
			string name = Main.gPlayer.sGuildMemberMap.TryGetValue(memberIdList[i], out member) ? member.nickName : memberIdList[i].ToString();
			Common.AddLabelRow(guardList, "guard", string.Format(Text("MSG_COUNTRYWAR_GUARD_ROW"), name, townIdList[i]));
		}
	}

	public void CWShowTownEffects()
	{
		Common.DestroyChildren(townEffectList);
		foreach (RTPCountryWarCityStatus status in Main.gPlayer.sCountryWarCityStatusMap.Values)
		{
			Common.AddLabelRow(townEffectList, "townEffect", string.Format(Text("MSG_COUNTRYWAR_TOWN_EFFECT_ROW"), status.cityId, status.battleEffectPercentage));
		}
	}

	public void CWUpdateTownGuildScore(uint guildScore)
	{
		labelGuildScore.text = string.Format(Text("MSG_COUNTRYWAR_GUILD_SCORE"), guildScore);
	}

	public void CWUpdateScores()
	{
		RTPCountryWarCity city = Main.gPlayer.sCountryWarCityMap[currentCityId];
		labelScores.text = string.Format(Text("MSG_COUNTRYWAR_SCORES"), city.attackSideScore, city.attackSidePassingScore,
			city.defendSideScore, city.defendSidePassingScore);
	}

	public void CWUpdateWinSide()
	{
		labelWinSide.text = Text("MSG_COUNTRYWAR_WIN_SIDE_" + Main.gPlayer.sCountryWarCityMap[currentCityId].winSide);
	}

	public void CWUpdateCityWeather()
	{
		labelWeather.text = BattleScene.WeatherName(Main.gPlayer.sCountryWarCityStatusMap[currentCityId].weatherId);
	}

	public void DisplayRandomEnemy()
	{
		RTPCountryWarCityStatus status = Main.gPlayer.sCountryWarCityStatusMap[currentCityId];
		bool appeared = status.isDefendSideEnemyAppear || status.isAttackSideEnemyAppear;
		labelRandomEnemy.text = appeared ? EnemyText(townEnemy) : string.Empty;
	}

	/// <summary>
	/// Guard slots 1 to 7 hold a member's id, 0 when empty; only the first guard's name is sent.
	/// </summary>
	public void CWUpdateDefendMemberInfo()
	{
		RTPCountryWarCityStatus s = Main.gPlayer.sCountryWarCityStatusMap[currentCityId];
		uint[] ids = { s.defendMemberId1, s.defendMemberId2, s.defendMemberId3, s.defendMemberId4, s.defendMemberId5, s.defendMemberId6, s.defendMemberId7 };
		int guards = Array.FindAll(ids, id => id != 0).Length;
		labelDefendMember.text = string.Format(Text("MSG_COUNTRYWAR_DEFEND_MEMBER"), guards, s.maxGuardMember, s.guardMember1Name);
	}

	public void CWUpdateCityGuild()
	{
		Common.DestroyChildren(cityGuildList);
		foreach (RTPCountryWarCityStatus status in Main.gPlayer.sCountryWarCityStatusMap.Values)
		{
			Common.AddLabelRow(cityGuildList, "cityGuild", string.Format(Text("MSG_COUNTRYWAR_CITY_GUILD_ROW"), status.cityId, status.guildName));
		}
	}

	/// <summary>
	/// No reserve sent (class id 0) leaves the label blank.
	/// </summary>
	private static void ShowReserve(UILabel label, RTPCountryWarReserveAndSupply reserve)
	{
		label.text = reserve == null ? string.Empty : string.Format(Text("MSG_COUNTRYWAR_RESERVE"), reserve.reserve, reserve.reserveLv,
			reserve.nextLVReserve, reserve.supply, reserve.maxSupply);
	}

	private static string EnemyText(RTPCountryWarRandomEnemy enemy)
	{
		return enemy == null ? string.Empty : string.Format(Text("MSG_COUNTRYWAR_RANDOM_ENEMY"), enemy.enemyID, enemy.level, enemy.curHp, enemy.maxHp);
	}

	private static void ShowResult(string key, params object[] args)
	{
		Main.ShowPopUpBox(string.Format(Text(key), args), (int)PopupMessageReason.NONE, null);
	}

	/// <summary>
	/// Server times are Unix seconds.
	/// </summary>
	private static DateTime LocalTime(uint seconds)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
	}

	private static string Text(string key)
	{
		return Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
	}
}
