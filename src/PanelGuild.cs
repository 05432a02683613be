using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuild : MonoBehaviour
{
	public PageMission pageMission;
	public PageStore pageStore;
	public void InitPanel()
	{
		throw new System.NotImplementedException();
	}
	public void SetupGuildMemberList()
	{
		throw new System.NotImplementedException();
	}
	public void GuildAddMember(RTPGuildMember member)
	{
		throw new System.NotImplementedException();
	}
	public void GuildDeleteMember(uint memberUID)
	{
		throw new System.NotImplementedException();
	}
	public void GuildLeaderUpdate(string leaderName)
	{
		throw new System.NotImplementedException();
	}
	public void GuildAssistantUpdate(string assistantName)
	{
		throw new System.NotImplementedException();
	}
	public void GuildMemberDefPostUpdate(uint guildUID, uint memberUID, int defPost, int lastDefPost)
	{
		throw new System.NotImplementedException();
	}
	public void GuildLevelUpdate(uint guildUID, ushort level)
	{
		throw new System.NotImplementedException();
	}
	public void GuildExpUpdate(uint guildUID, uint exp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildNextExpUpdate(uint guildUID, uint nextLVexp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildInfoUpdate(uint guildUID, string info)
	{
		throw new System.NotImplementedException();
	}
	public void GuildAnnouncementUpdate(uint guildUID, string announcement)
	{
		throw new System.NotImplementedException();
	}
	public void GuildElementUpdate(uint guildUID, byte battleElement, byte element1, byte element2, byte element3, byte element4, byte element5)
	{
		throw new System.NotImplementedException();
	}
	public void GuildBuffUpdate(uint guildUID, uint buffID, uint effectEndDeltaTime)
	{
		throw new System.NotImplementedException();
	}
	public void GuildMemberSizeUpdate(uint guildUID, uint memberSize, uint memberMaxSize)
	{
		throw new System.NotImplementedException();
	}
	public void GuildBattlePointUpdate(uint guildUID, uint battlePoint)
	{
		throw new System.NotImplementedException();
	}
	public void GuildBattleStatusUpdate(uint guildUID, uint defendGuildUID, string defendGuildName, ushort defendGuildLv)
	{
		throw new System.NotImplementedException();
	}
	public void GuildEnemyStrongholdUpdate(uint guildUID, int defPost, byte defPostSide, string defName, uint defLevel, uint defRenown)
	{
		throw new System.NotImplementedException();
	}
	public void GuildWarTimeUpdate(uint guildUID, uint warDeltaTime)
	{
		throw new System.NotImplementedException();
	}
	public void GuildMissionCancel()
	{
		throw new System.NotImplementedException();
	}
	public void GuildMissionRewardReceive(uint guildExp, uint bonusGuildExp, uint partner_id, uint item_id, byte rewardType)
	{
		throw new System.NotImplementedException();
	}
	public void GuildSearchResult(uint iRank, uint iTotalSize, NetGroup guildGrp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildSearchByCountryWarResult(uint iRank, uint iTotalSize, NetGroup guildGrp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildApplyReply(byte iResult)
	{
		throw new System.NotImplementedException();
	}
	public void GuildHistoryUpdate(uint iLastMsgNo, NetGroup histGrp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildRemoveApplicant(uint targetID)
	{
		throw new System.NotImplementedException();
	}
	public void GuildBBSUpdate(byte iType, List<uint> timeVec, List<string> nameVec, List<string> msgVec)
	{
		throw new System.NotImplementedException();
	}
	public void GuildUpdateStoreItem(uint itemID, uint coolDown)
	{
		throw new System.NotImplementedException();
	}
	public void GuildApplyListUpdate(NetGroup applyGrp)
	{
		throw new System.NotImplementedException();
	}
	public void GuildBattleHistoryUpdate(NetGroup battleHistoryGrp)
	{
		throw new System.NotImplementedException();
	}
}
