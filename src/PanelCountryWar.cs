using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelCountryWar : MonoBehaviour
{
	public uint currentCityId;
	public void SetTownInfo(RTPCountryWarReserveAndSupply reserve, RTPCountryWarReserveAndSupply attackReserve, uint guildScore)
	{
		throw new System.NotImplementedException();
	}
	public void UpdateTownRandomEnemy(RTPCountryWarRandomEnemy enemy, bool isInit)
	{
		throw new System.NotImplementedException();
	}
	public void ChangeBaseCityResult(byte iResult)
	{
		throw new System.NotImplementedException();
	}
	public void ChangeGuardMemberResult(byte iResult)
	{
		throw new System.NotImplementedException();
	}
	public void JoinBattleResult(byte iResult, RTPCountryWarReserveAndSupply reserve, uint guildScore)
	{
		throw new System.NotImplementedException();
	}
	public void addSupplyResult(byte iResult, uint supplyCount, RTPCountryWarReserveAndSupply reserve)
	{
		throw new System.NotImplementedException();
	}
	public void HelpBattleResult(byte iResult, RTPCountryWarReserveAndSupply reserve, uint guildScore)
	{
		throw new System.NotImplementedException();
	}
	public void ContBattleResult(byte iResult)
	{
		throw new System.NotImplementedException();
	}
	public void recoverTirenessResult(byte iResult)
	{
		throw new System.NotImplementedException();
	}
	public void UpdateCountryWarPeriod(bool isCountryPeriod, uint currentSectionEndtime)
	{
		throw new System.NotImplementedException();
	}
	public void SummarizeStatusResult(byte iResult, uint guildScore)
	{
		throw new System.NotImplementedException();
	}
	public void SetupRankingList(byte iType, uint iCurRanking, uint iLastUpdateTime, uint iRanking, uint iTotalSize, NetGroup rankGroup)
	{
		throw new System.NotImplementedException();
	}
	public void SyncAllGuardMember(List<uint> memberIdList, List<uint> townIdList)
	{
		throw new System.NotImplementedException();
	}
	public void CWShowTownEffects()
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateTownGuildScore(uint guildScore)
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateScores()
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateWinSide()
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateCityWeather()
	{
		throw new System.NotImplementedException();
	}
	public void DisplayRandomEnemy()
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateDefendMemberInfo()
	{
		throw new System.NotImplementedException();
	}
	public void CWUpdateCityGuild()
	{
		throw new System.NotImplementedException();
	}
}
