using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The guild panel: the player's own guild (Main.gPlayer.gGuild) with its members, applicants,
/// history, chat, battles and the defence posts of the war, plus the mission and shop pages.
/// RTPGuild and Player's guild handlers call it; the guildUID they pass is always the own guild's.
/// </summary>
public class PanelGuild : MonoBehaviour
{
	public PageMission pageMission;
	public PageStore pageStore;

	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelExp;
	public UILabel labelNextExp;
	public UILabel labelInfo;
	public UILabel labelAnnouncement;
	public UILabel labelBattleElement;
	public UILabel labelElement1;
	public UILabel labelElement2;
	public UILabel labelElement3;
	public UILabel labelElement4;
	public UILabel labelElement5;
	public UILabel labelBuff;
	public UILabel labelBuffTime;
	public UILabel labelMemberSize;
	public UILabel labelMemberMaxSize;
	public UILabel labelBattlePoint;
	public UILabel labelBPRecover;
	public UILabel labelDefendGuildName;
	public UILabel labelDefendGuildLv;
	public UILabel labelWarTime;
	public UILabel labelLeader;
	public UILabel labelAssistant;
	public UILabel labelPost;
	public UILabel labelContribution;
	public UILabel labelRewardGuildExp;
	public UILabel labelRewardBonusGuildExp;
	public UILabel labelRewardPartner;
	public UILabel labelRewardItem;
	public UILabel labelSearchRank;
	public UILabel labelSearchTotalSize;

	public Transform memberList;
	public Transform defPostList;
	public Transform strongholdList;
	public Transform searchList;
	public Transform applicantList;
	public Transform historyList;
	public Transform chatList;
	public Transform battleHistoryList;

	private Dictionary<uint, UILabel> memberRows = new Dictionary<uint, UILabel>();
	private Dictionary<int, UILabel> strongholdRows = new Dictionary<int, UILabel>();
	private Dictionary<uint, UILabel> applicantRows = new Dictionary<uint, UILabel>();

	/// <summary>
	/// Player.Update counts these timers down, so they are shown again each frame.
	/// </summary>
	void Update()
	{
		RTPGuild guild = Main.gPlayer.gGuild;
		if (guild != null)
		{
			labelBuffTime.text = TimeText(guild.effectEndDeltaTime);
			labelBPRecover.text = TimeText(guild.nextBPRecover);
			labelWarTime.text = TimeText(guild.warDeltaTime);
		}
	}

	/// <summary>
	/// Shows the guild just synced. Its hooks ran before it became the player's guild and passed
	/// nothing on, so every value is taken from it here, and its buff and war hooks run again to
	/// work out the times left.
	/// </summary>
	public void InitPanel()
	{
		RTPGuild g = Main.gPlayer.gGuild;
		labelName.text = g.name;
		GuildLevelUpdate(g.UID, g.level);
		GuildExpUpdate(g.UID, g.exp);
		GuildNextExpUpdate(g.UID, g.nextLVexp);
		GuildInfoUpdate(g.UID, g.info);
		GuildAnnouncementUpdate(g.UID, g.announcement);
		GuildElementUpdate(g.UID, g.battleElement, g.element1, g.element2, g.element3, g.element4, g.element5);
		g.OnUpdateBuff(g.buffID, g.buffEndTime);
		GuildMemberSizeUpdate(g.UID, g.memberSize, g.memberMaxSize);
		GuildBattlePointUpdate(g.UID, g.battlePoint);
		GuildBattleStatusUpdate(g.UID, g.defendGuildUID, g.defendGuildName, g.defendGuildLv);
		GuildEnemyStrongholdUpdate(g.UID, 1, g.defPostSide1, g.defName1, g.defLevel1, g.defRenown1);
		GuildEnemyStrongholdUpdate(g.UID, 2, g.defPostSide2, g.defName2, g.defLevel2, g.defRenown2);
		GuildEnemyStrongholdUpdate(g.UID, 3, g.defPostSide3, g.defName3, g.defLevel3, g.defRenown3);
		GuildEnemyStrongholdUpdate(g.UID, 4, g.defPostSide4, g.defName4, g.defLevel4, g.defRenown4);
		GuildEnemyStrongholdUpdate(g.UID, 5, g.defPostSide5, g.defName5, g.defLevel5, g.defRenown5);
		GuildEnemyStrongholdUpdate(g.UID, 6, g.defPostSide6, g.defName6, g.defLevel6, g.defRenown6);
		GuildEnemyStrongholdUpdate(g.UID, 7, g.defPostSide7, g.defName7, g.defLevel7, g.defRenown7);
		GuildEnemyStrongholdUpdate(g.UID, 8, g.defPostSide8, g.defName8, g.defLevel8, g.defRenown8);
		GuildEnemyStrongholdUpdate(g.UID, 9, g.defPostSide9, g.defName9, g.defLevel9, g.defRenown9);
		GuildEnemyStrongholdUpdate(g.UID, 10, g.defPostSide10, g.defName10, g.defLevel10, g.defRenown10);
		g.OnUpdateWarStartTime(g.warStartTime);
		GuildLeaderUpdate(g.leaderName);
		GuildAssistantUpdate(g.assistantName);
		pageStore.SetupList();
	}

	public void SetupGuildMemberList()
	{
		Common.DestroyChildren(memberList);
		memberRows.Clear();
		foreach (RTPGuildMember member in Main.gPlayer.sGuildMemberMap.Values)
		{
			ShowMemberRow(member);
		}
		ShowOwnPost();
		ShowDefPosts();
	}

	public void GuildAddMember(RTPGuildMember member)
	{
		ShowMemberRow(member);
		ShowOwnPost();
		ShowDefPosts(member);
	}

	/// <summary>
	/// Adds the member's row, or shows the member again when the row is there.
	/// </summary>
	private void ShowMemberRow(RTPGuildMember member)
	{
		UILabel row;
		if (memberRows.TryGetValue(member.memberUID, out row))
		{
			row.text = MemberText(member);
		}
		else
		{
			memberRows.Add(member.memberUID, Common.AddLabelRow(memberList, "member" + member.memberUID, MemberText(member)));
		}
	}

	public void GuildDeleteMember(uint memberUID)
	{
		UILabel row;
		if (memberRows.TryGetValue(memberUID, out row))
		{
			Destroy(row.gameObject);
			memberRows.Remove(memberUID);
		}
	}

	public void GuildLeaderUpdate(string leaderName)
	{
		labelLeader.text = leaderName;
	}

	public void GuildAssistantUpdate(string assistantName)
	{
		labelAssistant.text = assistantName;
	}

	/// <summary>
	/// The member left lastDefPost for defPost (0 is no post); the posts are shown again.
	/// </summary>
	public void GuildMemberDefPostUpdate(uint guildUID, uint memberUID, int defPost, int lastDefPost)
	{
		ShowDefPosts();
	}

	public void GuildLevelUpdate(uint guildUID, ushort level)
	{
		labelLevel.text = level.ToString();
	}

	public void GuildExpUpdate(uint guildUID, uint exp)
	{
		labelExp.text = exp.ToString();
	}

	public void GuildNextExpUpdate(uint guildUID, uint nextLVexp)
	{
		labelNextExp.text = nextLVexp.ToString();
	}

	public void GuildInfoUpdate(uint guildUID, string info)
	{
		labelInfo.text = info;
	}

	public void GuildAnnouncementUpdate(uint guildUID, string announcement)
	{
		labelAnnouncement.text = announcement;
	}

	public void GuildElementUpdate(uint guildUID, byte battleElement, byte element1, byte element2, byte element3, byte element4, byte element5)
	{
		labelBattleElement.text = battleElement.ToString();
		labelElement1.text = element1.ToString();
		labelElement2.text = element2.ToString();
		labelElement3.text = element3.ToString();
		labelElement4.text = element4.ToString();
		labelElement5.text = element5.ToString();
	}

	public void GuildBuffUpdate(uint guildUID, uint buffID, uint effectEndDeltaTime)
	{
		labelBuff.text = buffID.ToString();
		labelBuffTime.text = TimeText(effectEndDeltaTime);
	}

	public void GuildMemberSizeUpdate(uint guildUID, uint memberSize, uint memberMaxSize)
	{
		labelMemberSize.text = memberSize.ToString();
		labelMemberMaxSize.text = memberMaxSize.ToString();
	}

	public void GuildBattlePointUpdate(uint guildUID, uint battlePoint)
	{
		labelBattlePoint.text = battlePoint.ToString();
	}

	/// <summary>
	/// The guild this guild is at war with.
	/// </summary>
	public void GuildBattleStatusUpdate(uint guildUID, uint defendGuildUID, string defendGuildName, ushort defendGuildLv)
	{
		labelDefendGuildName.text = defendGuildName;
		labelDefendGuildLv.text = defendGuildLv.ToString();
	}

	/// <summary>
	/// defPost is the post's number, 1 to 10; each held post keeps one row, and a post with no
	/// holder (no name) has none.
	/// </summary>
	public void GuildEnemyStrongholdUpdate(uint guildUID, int defPost, byte defPostSide, string defName, uint defLevel, uint defRenown)
	{
		string text = string.Format(Text("MSG_GUILD_STRONGHOLD_ROW"), defPost, defPostSide, defName, defLevel, defRenown);
		UILabel row;
		if (string.IsNullOrEmpty(defName))
		{
			if (strongholdRows.TryGetValue(defPost, out row))
			{
				Destroy(row.gameObject);
				strongholdRows.Remove(defPost);
			}
		}
		else if (strongholdRows.TryGetValue(defPost, out row))
		{
			row.text = text;
		}
		else
		{
			strongholdRows.Add(defPost, Common.AddLabelRow(strongholdList, "stronghold" + defPost, text));
		}
	}

	public void GuildWarTimeUpdate(uint guildUID, uint warDeltaTime)
	{
		labelWarTime.text = TimeText(warDeltaTime);
	}

	/// <summary>
	/// The mission asked for is no longer under way.
	/// </summary>
	public void GuildMissionCancel()
	{
		pageMission.curMissionID = 0;
	}

	/// <summary>
	/// A partner_id or item_id of 0 means no card of that kind; rewardType is not shown.
	/// </summary>
	public void GuildMissionRewardReceive(uint guildExp, uint bonusGuildExp, uint partner_id, uint item_id, byte rewardType)
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		labelRewardGuildExp.text = guildExp.ToString();
		labelRewardBonusGuildExp.text = bonusGuildExp.ToString();
		labelRewardPartner.text = partner_id > 0 ? tables.m_rtpPartnerData.GetRTPPartnerData(partner_id).Char_Name : string.Empty;
		labelRewardItem.text = item_id > 0 ? tables.m_rtpItemData.GetRTPItemData(item_id).Name : string.Empty;
	}

	public void GuildSearchResult(uint iRank, uint iTotalSize, NetGroup guildGrp)
	{
		labelSearchRank.text = iRank.ToString();
		labelSearchTotalSize.text = iTotalSize.ToString();
		Common.DestroyChildren(searchList);
		for (int i = 0; i < guildGrp.GetCount(); i++)
		{
			Common.AddLabelRow(searchList, "guild", GuildText((RTPGuild)guildGrp.GetChild(i)));
		}
	}

	/// <summary>
	/// The guilds of the country war are listed like a plain search.
	/// </summary>
	public void GuildSearchByCountryWarResult(uint iRank, uint iTotalSize, NetGroup guildGrp)
	{
		GuildSearchResult(iRank, iTotalSize, guildGrp);
	}

	public void GuildApplyReply(byte iResult)
	{
		Main.ShowPopUpBox(Text(iResult == 0 ? "MSG_GUILD_APPLY_SENT" : "MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
	}

	public void GuildHistoryUpdate(uint iLastMsgNo, NetGroup histGrp)
	{
		Common.DestroyChildren(historyList);
		for (int i = 0; i < histGrp.GetCount(); i++)
		{
			RTPGuildHistory history = (RTPGuildHistory)histGrp.GetChild(i);
			Common.AddLabelRow(historyList, "history", DateText(history.time) + " " + history.message);
		}
	}

	public void GuildRemoveApplicant(uint targetID)
	{
		UILabel row;
		if (applicantRows.TryGetValue(targetID, out row))
		{
			Destroy(row.gameObject);
			applicantRows.Remove(targetID);
		}
	}

	/// <summary>
	/// The three lists run side by side, one chat line per index.
	/// </summary>
	public void GuildBBSUpdate(byte iType, List<uint> timeVec, List<string> nameVec, List<string> msgVec)
	{
		Common.DestroyChildren(chatList);
		for (int i = 0; i < msgVec.Count; i++)
		{
			Common.AddLabelRow(chatList, "chat", DateText(timeVec[i]) + " " + nameVec[i] + ": " + msgVec[i]);
		}
	}

	public void GuildUpdateStoreItem(uint itemID, uint coolDown)
	{
		pageStore.UpdateItem(itemID, coolDown);
	}

	public void GuildApplyListUpdate(NetGroup applyGrp)
	{
		Common.DestroyChildren(applicantList);
		applicantRows.Clear();
		for (int i = 0; i < applyGrp.GetCount(); i++)
		{
			RTPGuildInvite invite = (RTPGuildInvite)applyGrp.GetChild(i);
			string text = string.Format(Text("MSG_GUILD_APPLICANT_ROW"), invite.nickName, invite.LV);
			applicantRows[invite.applicantUID] = Common.AddLabelRow(applicantList, "applicant" + invite.applicantUID, text);
		}
	}

	public void GuildBattleHistoryUpdate(NetGroup battleHistoryGrp)
	{
		Common.DestroyChildren(battleHistoryList);
		for (int i = 0; i < battleHistoryGrp.GetCount(); i++)
		{
			RTPGuildBattleRecord record = (RTPGuildBattleRecord)battleHistoryGrp.GetChild(i);
			string result = Text(record.win ? "MSG_GUILD_BATTLE_WIN" : "MSG_GUILD_BATTLE_LOSE");
			string text = string.Format(Text("MSG_GUILD_BATTLE_RECORD_ROW"), DateText(record.time), record.enemyGuildName, result, record.resource);
			Common.AddLabelRow(battleHistoryList, "battleRecord", text);
		}
	}

	private void ShowOwnPost()
	{
		labelPost.text = Text("MSG_GUILD_POST_" + Main.gPlayer.guildPost);
		labelContribution.text = Main.gPlayer.guildContribution.ToString();
	}

	/// <summary>
	/// One row per defence post a member holds (the guild's memberDefPosts), in post order. The
	/// member being added (out of sGuildMemberMap while it is synced) is taken from added; any
	/// other member not in sGuildMemberMap gets its row once added.
	/// </summary>
	private void ShowDefPosts(RTPGuildMember added = null)
	{
		Common.DestroyChildren(defPostList);
		foreach (KeyValuePair<uint, int> post in Main.gPlayer.gGuild.memberDefPosts.OrderBy(p => p.Value))
		{
			RTPGuildMember member = added != null && added.memberUID == post.Key ? added : null;
			if (member != null || Main.gPlayer.sGuildMemberMap.TryGetValue(post.Key, out member))
			{
				Common.AddLabelRow(defPostList, "defPost" + post.Value, string.Format(Text("MSG_GUILD_DEF_POST_ROW"), post.Value, member.nickName));
			}
		}
	}

	private static string Text(string key)
	{
		return Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
	}

	/// <summary>
	/// A member's row: name, post (2 leader, 1 assistant, 0 member) and contribution.
	/// </summary>
	public static string MemberText(RTPGuildMember member)
	{
		return string.Format(Text("MSG_GUILD_MEMBER_ROW"), member.nickName, Text("MSG_GUILD_POST_" + member.post), member.resource);
	}

	/// <summary>
	/// A guild's row in the guild lists: name, level and members.
	/// </summary>
	public static string GuildText(RTPGuild guild)
	{
		return string.Format(Text("MSG_GUILD_ROW"), guild.name, guild.level, guild.memberSize, guild.memberMaxSize);
	}

	/// <summary>
	/// A count of seconds as hours:minutes:seconds, led by the days from a day on (1.01:00:00).
	/// </summary>
	public static string TimeText(uint seconds)
	{
		return TimeSpan.FromSeconds(seconds).ToString();
	}

	/// <summary>
	/// Seconds since 1970-01-01 UTC as a local date and time.
	/// </summary>
	private static string DateText(uint time)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(time).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
	}
}
