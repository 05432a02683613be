/*
 * Drives the guild panels by writing guild, member, invite, history and record objects and passing
 * them to Player's guild handlers or straight to RTPGuild and RTPGuildMember updates. After each
 * step the tests check labels, list rows, popups and Player state. Guild and SyncMembers lay out
 * each object as class id, object id, a TestScene.Mask field mask and the values. UpdateGuild and
 * the member update send only a net id, a mask and the changed fields, so they change an object
 * already synced under that id. Text reads the string table the panels use, so the expected
 * messages follow whatever wording that table holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Dradenia.Network;
using RPGNetwork.Pt;
using UnityEngine;
using Xunit;
using static Game.Tests.TestScene;

namespace Game.Tests
{
	/// <summary>
	/// The guild panels, fed through Player's guild handlers and RTPGuild's hooks as the server
	/// would feed them.
	/// </summary>
	public class GuildPanelTests
	{
		/// <summary>
		/// The net id of the player's own guild. Guilds from searches take OWN_NET_ID + 10 and up,
		/// so an update can be aimed at either one.
		/// </summary>
		private const uint OWN_NET_ID = 9100;

		/// <summary>
		/// A guild with its id, name, level and member size groups.
		/// </summary>
		private static void Guild(PacketBuff p, uint netID, uint uid, string name, ushort level)
		{
			p.Write((ushort)RPC_RTPGuild_Enum.RTPGuild_CLASSID);
			p.Write(netID);
			p.Write(TestScene.Mask(1, 2, 3, 10));
			p.Write(uid);
			p.Write(name);
			p.Write(level);
			// 5 and 20 read back as "members 5/20", and 20 also fills labelMemberMaxSize.
			p.Write(5u);
			p.Write(20u);
		}

		private static void Guilds(PacketBuff p, params string[] names)
		{
			p.Write((ushort)names.Length);
			for (int i = 0; i < names.Length; i++)
			{
				// Uids start at 70, so the second guild in a list gets 71.
				Guild(p, OWN_NET_ID + 10 + (uint)i, 70u + (uint)i, names[i], 2);
			}
		}

		private static void SyncGuild()
		{
			// The player's guild: uid 77, "Wolves", level 3.
			Send(RPC_Player_Enum.RPC_Player_CB_SynGuild, p => Guild(p, OWN_NET_ID, 77, "Wolves", 3));
		}

		/// <summary>
		/// Members as (uid, post, resource, defence post); each is named "m" and its uid.
		/// </summary>
		private static void SyncMembers(byte type, params uint[][] members)
		{
			// type 0 is the full list, 1 adds or updates, and 2 deletes, which is how
			// MemberListsFollowFullAddAndDeleteWithPostsAndOwnContribution uses them.
			Send(RPC_Player_Enum.RPC_Player_CB_SynGuildMember, p =>
			{
				p.Write(type);
				p.Write((ushort)members.Length);
				foreach (uint[] m in members)
				{
					p.Write((ushort)RPC_RTPGuildMember_Enum.RTPGuildMember_CLASSID);
					// uid + 500 is the member's object id, so the update aimed at 502 reaches m2.
					p.Write(m[0] + 500);
					p.Write(TestScene.Mask(1, 2, 3, 4, 5));
					p.Write(m[0]);
					// Post byte: 2 shows as leader, 1 as assistant and 0 as member.
					p.Write((byte)m[1]);
					p.Write("m" + m[0]);
					p.Write(m[2]);
					// Defence post. A member with 0 does not appear in defPostList.
					p.Write((byte)m[3]);
				}
			});
		}

		private static void UpdateGuild(uint netID, ulong mask, Action<PacketBuff> write)
		{
			// Goes to the guild object with netID directly, not through a Player handler. The
			// fields follow in mask order.
			TestScene.Receive((ushort)RPC_RTPGuild_Enum.RPC_RTPGuild_UP_STATE, p =>
			{
				p.Write(netID);
				p.Write(mask);
				write(p);
			});
		}

		private static void Result(RPC_Player_Enum id, byte result)
		{
			Send(id, p => p.Write(result));
		}

		private static string Text(string key)
		{
			// The lookup the panels use, so a key missing from the table comes back as the key
			// itself.
			return Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
		}

		private static uint UnixNow(double addSeconds)
		{
			// Built from Main.CurrentDateTime, the clock the deltas are checked against. Negative
			// seconds give a time in the past.
			return (uint)new DateTimeOffset(Main.CurrentDateTime().AddSeconds(addSeconds)).ToUnixTimeSeconds();
		}

		[Fact]
		public void GuildSyncShowsTheGuildAndNoGuildIsToldOnceAndDropsItOnConfirm()
		{
			using (new TestScene())
			{
				// Starting from false shows that a no-guild sync while no guild is held sets no
				// wait.
				Main.isNoGuildPopupWait = false;
				Send(RPC_Player_Enum.RPC_Player_CB_SynNoGuild, p => { });
				Assert.False(Main.isNoGuildPopupWait);

				SyncGuild();
				PanelGuild panel = Main.gUIManager.panelGuild;
				Assert.Equal(77u, Main.gPlayer.gGuild.UID);
				Assert.Equal("Wolves", panel.labelName.text);
				Assert.Equal("3", panel.labelLevel.text);
				Assert.Equal("20", panel.labelMemberMaxSize.text);
				Assert.Empty(Rows(panel.strongholdList));

				// With a guild held, the same sync sets the wait flag.
				Send(RPC_Player_Enum.RPC_Player_CB_SynNoGuild, p => { });
				Assert.True(Main.isNoGuildPopupWait);
				Assert.NotNull(Main.gPlayer.gGuild);
				// Told on the next frame a popup may show; the guild goes on the confirm.
				Main.gUIManager.canShowPopup = false;
				// While canShowPopup is false the frame leaves the wait set. The next frame, with
				// it true, shows the popup and clears the wait.
				EngineLoop.RunFrame(0.1f);
				Assert.True(Main.isNoGuildPopupWait);
				Main.gUIManager.canShowPopup = true;
				EngineLoop.RunFrame(0.1f);
				Assert.False(Main.isNoGuildPopupWait);
				Assert.Equal(Text("MSG_GUILD_NO_GUILD"), Popup());
				Assert.NotNull(Main.gPlayer.gGuild);
				// OnClick on the popup confirms it. That drops gGuild and hides the guild panel.
				Main.gUIManager.panelPopUpBox.gameObject.SendMessage("OnClick");
				Assert.Null(Main.gPlayer.gGuild);
				Assert.False(Main.gUIManager.panelGuildGO.activeSelf);
			}
		}

		[Fact]
		public void MemberListsFollowFullAddAndDeleteWithPostsAndOwnContribution()
		{
			using (new TestScene())
			{
				// Account uid 1 makes member 1 the player's own, so its post and contribution fill
				// labelPost and labelContribution.
				Main.gPlayer.gAccount = new RTPAccount();
				Main.gPlayer.gAccount.UID = 1;
				SyncGuild();
				PanelGuild panel = Main.gUIManager.panelGuild;

				// m1 is a member with 40, m2 the leader at defence post 5, and m3 the assistant at
				// defence post 3. In every check here, defPostList comes in ascending post order.
				SyncMembers(0, new uint[] { 1, 0, 40, 0 }, new uint[] { 2, 2, 9, 5 }, new uint[] { 3, 1, 7, 3 });
				Assert.Equal(3, Rows(panel.memberList).Count);
				Assert.Equal(3, Rows(Main.gUIManager.panelGuildSelectGuardList.memberList).Count);
				Assert.Equal("m2", panel.labelLeader.text);
				Assert.Equal("m3", panel.labelAssistant.text);
				Assert.Equal("Member", panel.labelPost.text);
				Assert.Equal("40", panel.labelContribution.text);
				Assert.Equal(new List<string> { "Post 3: m3", "Post 5: m2" }, Rows(panel.defPostList));

				// m2 moves from post 5 to post 7.
				TestScene.Receive((ushort)RPC_RTPGuildMember_Enum.RPC_RTPGuildMember_UP_STATE, p =>
				{
					p.Write(502u);
					p.Write(TestScene.Mask(5));
					p.Write((byte)7);
				});
				Assert.Equal(new List<string> { "Post 3: m3", "Post 7: m2" }, Rows(panel.defPostList));

				// An update of m3 (out of the member map while it is handed on) moves it to post 6.
				SyncMembers(1, new uint[] { 3, 1, 7, 6 });
				Assert.Equal(new List<string> { "Post 6: m3", "Post 7: m2" }, Rows(panel.defPostList));

				// The player becomes assistant: the own row is shown again, not added.
				SyncMembers(1, new uint[] { 1, 1, 55, 0 });
				Assert.Contains("m1 (Assistant) contribution 55", Rows(panel.memberList));
				Assert.Equal(3, Rows(panel.memberList).Count);
				Assert.Equal("m1", panel.labelAssistant.text);
				Assert.Equal("Assistant", panel.labelPost.text);

				// Deleting the leader and the assistant clears both names; a delete never
				// changes the player's own post or contribution.
				SyncMembers(2, new uint[] { 2, 2, 9, 7 }, new uint[] { 1, 1, 0, 0 });
				// Only m3 is left, and its row still says Assistant.
				Assert.Equal(new List<string> { "m3 (Assistant) contribution 7" }, Rows(panel.memberList));
				Assert.Single(Rows(Main.gUIManager.panelGuildSelectGuardList.memberList));
				Assert.Equal(string.Empty, panel.labelLeader.text);
				Assert.Equal(string.Empty, Main.gPlayer.gGuild.assistantName);
				// guildPost stays 1 even though m1's entry was deleted.
				Assert.Equal(1, Main.gPlayer.guildPost);
				Assert.Equal("55", panel.labelContribution.text);
				Assert.False(Main.gPlayer.sGuildMemberMap.ContainsKey(1));
			}
		}

		[Fact]
		public void GuildUpdatesReachThePanelLabels()
		{
			using (new TestScene())
			{
				SyncGuild();
				// The values follow the mask order. The buff end time is an hour ahead, and the
				// last value is a war start 240 s ago.
				UpdateGuild(OWN_NET_ID, TestScene.Mask(3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 23), p =>
				{
					p.Write((ushort)4);
					p.Write(120u);
					p.Write(200u);
					p.Write("We hunt");
					p.Write("War at dawn");
					// Six bytes. The first, 1, shows as labelBattleElement, and the last, 6, as
					// labelElement5.
					foreach (byte element in new byte[] { 1, 2, 3, 4, 5, 6 })
					{
						p.Write(element);
					}
					p.Write(2u);
					p.Write(UnixNow(3600));
					p.Write(6u);
					p.Write(20u);
					p.Write(7u);
					p.Write(30u);
					p.Write(55u);
					p.Write("Bears");
					p.Write((ushort)2);
					p.Write(9u);
					p.Write((byte)1);
					p.Write("Ann");
					p.Write(12u);
					p.Write(300u);
					p.Write(UnixNow(-240));
				});

				PanelGuild panel = Main.gUIManager.panelGuild;
				RTPGuild guild = Main.gPlayer.gGuild;
				Assert.Equal("4", panel.labelLevel.text);
				Assert.Equal("120", panel.labelExp.text);
				Assert.Equal("200", panel.labelNextExp.text);
				Assert.Equal("We hunt", panel.labelInfo.text);
				Assert.Equal("War at dawn", panel.labelAnnouncement.text);
				Assert.Equal("1", panel.labelBattleElement.text);
				Assert.Equal("6", panel.labelElement5.text);
				Assert.Equal("2", panel.labelBuff.text);
				// A buff ending an hour ahead leaves 3600 s, less up to 10 s for the time the test
				// takes.
				Assert.InRange(guild.effectEndDeltaTime, 3590u, 3600u);
				Assert.Equal(PanelGuild.TimeText(guild.effectEndDeltaTime), panel.labelBuffTime.text);
				Assert.Equal("6", panel.labelMemberSize.text);
				Assert.Equal("7", panel.labelBattlePoint.text);
				Assert.Equal("Bears", panel.labelDefendGuildName.text);
				Assert.Equal("2", panel.labelDefendGuildLv.text);
				Assert.Equal(new List<string> { "Post 1 (side 1): Ann Lv.12, renown 300" }, Rows(panel.strongholdList));
				// A war started 240 s ago leaves about 360 s on warDeltaTime.
				Assert.InRange(guild.warDeltaTime, 350u, 360u);
				Assert.Equal(PanelGuild.TimeText(guild.warDeltaTime), panel.labelWarTime.text);
			}
		}

		[Fact]
		public void AnUpdateOfAnotherGuildChangesNothingOnThePanel()
		{
			using (new TestScene())
			{
				SyncGuild();
				string info = Main.gUIManager.panelGuild.labelInfo.text;
				// A guild listed by a search is a second instance, not the player's guild.
				Send(RPC_Player_Enum.RPC_Player_CB_GuildSearch, p =>
				{
					p.Write(1u);
					p.Write(1u);
					Guilds(p, "Bears");
					p.Write(0u);
				});
				// The searched Bears guild holds net id OWN_NET_ID + 10, so this update reaches
				// that instance and not the player's guild.
				UpdateGuild(OWN_NET_ID + 10, TestScene.Mask(3, 6), p =>
				{
					p.Write((ushort)9);
					p.Write("not ours");
				});
				Assert.Equal("3", Main.gUIManager.panelGuild.labelLevel.text);
				Assert.Equal(info, Main.gUIManager.panelGuild.labelInfo.text);
			}
		}

		[Fact]
		public void TheTimersAreShownFromTheFirstSyncAndEachFrame()
		{
			using (new TestScene())
			{
				Main.gPlayer.gAccount = new RTPAccount();
				// A sync with a buff an hour from its end and a war that began 4 minutes ago.
				Send(RPC_Player_Enum.RPC_Player_CB_SynGuild, p =>
				{
					p.Write((ushort)RPC_RTPGuild_Enum.RTPGuild_CLASSID);
					p.Write(OWN_NET_ID);
					p.Write(TestScene.Mask(1, 9, 23));
					p.Write(77u);
					p.Write(2u);
					p.Write(UnixNow(3600));
					p.Write(UnixNow(-240));
				});
				RTPGuild guild = Main.gPlayer.gGuild;
				Assert.InRange(guild.effectEndDeltaTime, 3590u, 3600u);
				Assert.InRange(guild.warDeltaTime, 350u, 360u);
				Assert.Equal(PanelGuild.TimeText(guild.effectEndDeltaTime), Main.gUIManager.panelGuild.labelBuffTime.text);
				Assert.Equal(PanelGuild.TimeText(guild.warDeltaTime), Main.gUIManager.panelGuild.labelWarTime.text);

				// Setting the deltas by hand gives exact starting values. 3, 5 and 10 each drop by
				// one whole second, to 2, 4 and 9.
				guild.effectEndDeltaTime = 3;
				guild.nextBPRecover = 5;
				guild.warDeltaTime = 10;
				// 1.5 s go by over four frames; the panel shows the tick on the frame after.
				for (int i = 0; i < 5; i++)
				{
					EngineLoop.RunFrame(0.5f);
				}
				PanelGuild panel = Main.gUIManager.panelGuild;
				Assert.Equal("00:00:02", panel.labelBuffTime.text);
				Assert.Equal("00:00:04", panel.labelBPRecover.text);
				Assert.Equal("00:00:09", panel.labelWarTime.text);
			}
		}

		[Fact]
		public void GuildMissionsTheirRewardsAndAFailedQuest()
		{
			using (new TestScene())
			{
				PageMission page = Main.gUIManager.panelGuild.pageMission;
				// Both ids are guild quests, while 10101 is a normal quest and gets no detail.
				Send(RPC_Player_Enum.RPC_Player_CB_GetGuildMissionList, p => p.Write(new List<uint> { 10301, 10302 }));
				Assert.True(page.GetMissionDetail(10302).isGuildMission);
				Assert.Null(page.GetMissionDetail(10101));

				Send(RPC_Player_Enum.RPC_Player_CB_GuildQuestRewards, p =>
				{
					// Guild exp 50 and bonus 10 come first. Partner 0 leaves labelRewardPartner
					// empty, and item 3002 shows as "Stamina Potion".
					p.Write(50u);
					p.Write(10u);
					p.Write(0u);
					p.Write(3002u);
					p.Write((byte)2);
				});
				PanelGuild panel = Main.gUIManager.panelGuild;
				Assert.Equal("50", panel.labelRewardGuildExp.text);
				Assert.Equal("10", panel.labelRewardBonusGuildExp.text);
				Assert.Equal(string.Empty, panel.labelRewardPartner.text);
				Assert.Equal("Stamina Potion", panel.labelRewardItem.text);

				// A failing reply, code 1, resets the mission being tried to 0 and pops
				// MSG_DO_QUEST_FAIL.
				page.curMissionID = 10301;
				Result(RPC_Player_Enum.RPC_Player_CB_GuildDoQuest, 1);
				Assert.Equal(0u, page.curMissionID);
				Assert.Equal(Text("MSG_DO_QUEST_FAIL"), Popup());
			}
		}

		[Fact]
		public void CreateHidesTheFormOrNamesTheErrorAndCode2DependsOnHoldingAGuild()
		{
			using (new TestScene())
			{
				Result(RPC_Player_Enum.RPC_Player_CB_GuildCreate, 0);
				Assert.False(Main.gUIManager.panelGuildCreateGO.activeSelf);
				// Code 2 names ERROR_3 while no guild is held, and ERROR_4 once one is. With a
				// guild held, code 4 names ERROR_6.
				Result(RPC_Player_Enum.RPC_Player_CB_GuildCreate, 2);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_3"), Popup());
				SyncGuild();
				Result(RPC_Player_Enum.RPC_Player_CB_GuildCreate, 2);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_4"), Popup());
				Result(RPC_Player_Enum.RPC_Player_CB_GuildCreate, 4);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_6"), Popup());
			}
		}

		[Fact]
		public void SearchesListTheGuildsAndMarkTheOneAppliedTo()
		{
			using (new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_GuildSearch, p =>
				{
					// Page 1 and 12 guilds in all come first, then the two found, then 71. Bears
					// has uid 71 (70 + 1), so its row in panelGuildList is marked "(applied)".
					p.Write(1u);
					p.Write(12u);
					Guilds(p, "Wolves", "Bears");
					p.Write(71u);
				});
				PanelGuild panel = Main.gUIManager.panelGuild;
				Assert.Equal(new List<string> { "Wolves Lv.2, members 5/20", "Bears Lv.2, members 5/20" }, Rows(panel.searchList));
				Assert.Equal("12", panel.labelSearchTotalSize.text);
				Assert.Equal("Bears Lv.2, members 5/20 (applied)", Rows(Main.gUIManager.panelGuildList.guildList)[1]);

				Send(RPC_Player_Enum.RPC_Player_CB_GuildSearchByCountryWar, p =>
				{
					// In the country war search, 3 becomes labelRank, and its guilds replace
					// searchList.
					p.Write(3u);
					p.Write(4u);
					Guilds(p, "Foxes");
					p.Write(0u);
				});
				Assert.Equal(new List<string> { "Foxes Lv.2, members 5/20" }, Rows(panel.searchList));
				Assert.Equal("3", Main.gUIManager.panelGuildList.labelRank.text);
			}
		}

		[Fact]
		public void ApplyAndTheApplicantsAcceptedOrRefused()
		{
			using (new TestScene())
			{
				// 0 means the application was sent, and 1 names ERROR_1.
				Result(RPC_Player_Enum.RPC_Player_CB_GuildApply, 0);
				Assert.Equal(Text("MSG_GUILD_APPLY_SENT"), Popup());
				Result(RPC_Player_Enum.RPC_Player_CB_GuildApply, 1);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_1"), Popup());

				Send(RPC_Player_Enum.RPC_Player_CB_GuildGetApplyList, p =>
				{
					// Two invites, uids 11 and 12, each named "a" plus its uid and at level 8.
					p.Write((ushort)2);
					foreach (uint uid in new uint[] { 11, 12 })
					{
						p.Write((ushort)RPC_RTPGuildInvite_Enum.RTPGuildInvite_CLASSID);
						p.Write(uid + 600);
						p.Write(TestScene.Mask(1, 2, 3));
						p.Write(uid);
						p.Write("a" + uid);
						p.Write((ushort)8);
					}
				});
				Transform list = Main.gUIManager.panelGuild.applicantList;
				Assert.Equal(new List<string> { "a11 Lv.8", "a12 Lv.8" }, Rows(list));

				// Action 1 with result 0 accepts 11: its row goes, the accept popup shows and the
				// request popup closes. Action 0 rejects 12.
				MemberFunction(11, 1, 0);
				Assert.Equal(new List<string> { "a12 Lv.8" }, Rows(list));
				Assert.Equal(Text("MSG_GUILD_PAGE_APPLICANT_ACCEPT_APPLICANT"), Popup());
				Assert.False(Main.gUIManager.panelGuildJoinRequestPopGO.activeSelf);
				MemberFunction(12, 0, 0);
				Assert.Empty(Rows(list));
				Assert.Equal(Text("MSG_GUILD_PAGE_APPLICANT_REJECT_APPLICANT"), Popup());
				// A failure names the quit error only for a quit (action 2).
				MemberFunction(12, 2, 1);
				Assert.Equal(Text("MSG_GUILD_QUIT_ERROR"), Popup());
				MemberFunction(12, 1, 1);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_1"), Popup());
			}
		}

		private static void MemberFunction(uint target, byte action, byte result)
		{
			Send(RPC_Player_Enum.RPC_Player_CB_GuildMemberFunction, p =>
			{
				p.Write(target);
				p.Write(action);
				p.Write(result);
			});
		}

		[Fact]
		public void HistoryChatAndBattleHistoryAreListed()
		{
			using (new TestScene())
			{
				// One history entry. Its row ends with its text, with something placed ahead of
				// it.
				Send(RPC_Player_Enum.RPC_Player_CB_GuildHistory, p =>
				{
					p.Write(3u);
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPGuildHistory_Enum.RTPGuildHistory_CLASSID);
					p.Write(700u);
					p.Write(TestScene.Mask(1, 2, 3));
					p.Write(3u);
					p.Write(0u);
					p.Write("Kim joined");
				});
				// Chat comes as three parallel lists, and each row ends with "name: message".
				Send(RPC_Player_Enum.RPC_Player_CB_GuildSendChatMsg, p =>
				{
					p.Write((byte)0);
					p.Write(new List<uint> { 0, 0 });
					p.Write(new List<string> { "Kim", "Lee" });
					p.Write(new List<string> { "hi", "yo" });
				});
				// One battle record against Bears, won, with 40 resources.
				Send(RPC_Player_Enum.RPC_Player_CB_GuildGetBattleHistory, p =>
				{
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPGuildBattleRecord_Enum.RTPGuildBattleRecord_CLASSID);
					p.Write(701u);
					p.Write(TestScene.Mask(1, 2, 3));
					p.Write(0u);
					p.Write("Bears");
					p.Write(true);
					p.Write(40u);
				});
				PanelGuild panel = Main.gUIManager.panelGuild;
				Assert.EndsWith(" Kim joined", Assert.Single(Rows(panel.historyList)));
				Assert.EndsWith(" Lee: yo", Rows(panel.chatList)[1]);
				Assert.EndsWith(" against Bears: won, resources 40", Assert.Single(Rows(panel.battleHistoryList)));
			}
		}

		[Fact]
		public void ResultsOfEditsBuffsPostsAndWarHideTheirFormsOrShowTheError()
		{
			using (new TestScene())
			{
				UIManager ui = Main.gUIManager;
				// Success closes both the announcement form and the description form.
				Result(RPC_Player_Enum.RPC_Player_CB_GuildEditInfoMsg, 0);
				Assert.False(ui.panelGuildModifyAnnoGO.activeSelf);
				Assert.False(ui.panelGuildModifyDescGO.activeSelf);
				Result(RPC_Player_Enum.RPC_Player_CB_GuildChangeDefPost, 0);
				Assert.False(ui.panelGuildSelectGuardListGO.activeSelf);
				Result(RPC_Player_Enum.RPC_Player_CB_GuildRerollBuff, 1);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_1"), Popup());

				Send(RPC_Player_Enum.RPC_Player_CB_GuildGetBattleTargetList, p => Guilds(p, "Bears"));
				Assert.Equal(new List<string> { "Bears Lv.2, members 5/20" }, Rows(ui.panelGuildTargetList.guildList));
				// Code 3 names ERROR_12 and keeps the target list open. Code 0 closes it along
				// with the confirm form.
				Result(RPC_Player_Enum.RPC_Player_CB_GuildDeclareBattle, 3);
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_12"), Popup());
				Assert.True(ui.panelGuildTargetListGO.activeSelf);
				Result(RPC_Player_Enum.RPC_Player_CB_GuildDeclareBattle, 0);
				Assert.False(ui.panelGuildConfirmWarGO.activeSelf);
				Assert.False(ui.panelGuildTargetListGO.activeSelf);

				Send(RPC_Player_Enum.RPC_Player_CB_GuildBattleAttack, p =>
				{
					// Attack code 2 names ERROR_8.
					p.Write((byte)2);
					p.Write(0u);
				});
				Assert.Equal(Text("MSG_GUILD_ACTION_ERROR_8"), Popup());
			}
		}

		[Fact]
		public void TheShopShowsCooldownsAndABuyQueuesItemsByTheirType()
		{
			using (new TestScene())
			{
				// The whole shop is listed; only Copper Stamp has a cooldown.
				Send(RPC_Player_Enum.RPC_Player_CB_SynGuildItemList, p =>
				{
					// Two parallel lists: item 3004 has 600 s left, shown as 00:10:00.
					p.Write(new List<uint> { 3004 });
					p.Write(new List<uint> { 600 });
				});
				SyncGuild();
				Transform items = Main.gUIManager.panelGuild.pageStore.itemList;
				Assert.Equal(new List<string> { "Stamina Potion: price 50, guild Lv.1", "Copper Stamp: price 200, guild Lv.2, cooldown 00:10:00" }, Rows(items));

				// Bronze Sword (type 1) comes as an item card, Allwyn Card (type 4) as a stack
				// item, and id type 1 is a partner card.
				Send(RPC_Player_Enum.RPC_Player_CB_GuildItemBuy, p =>
				{
					// Result 0 and item 3002, then three obtained entries as a list of id types
					// and a list of ids, then a 3600 s cooldown for 3002.
					p.Write((byte)0);
					p.Write(3002u);
					p.Write(new List<uint> { 2, 2, 1 });
					p.Write(new List<uint> { 2001, 3001, 1001 });
					p.Write(3600u);
				});
				Assert.Equal("Stamina Potion: price 50, guild Lv.1, cooldown 01:00:00", Rows(items)[0]);
				Assert.Equal(3600u, Main.gPlayer.sGuildItemHisMap[3002]);
				List<int> types = new List<int>();
				// queue is a private field, so reflection reads the popup animation queue to check
				// its types in order.
				FieldInfo queue = typeof(PanelPopupGetItemAnim).GetField("queue", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (PopupStackItem item in (IEnumerable)queue.GetValue(Main.gUIManager.panelPopupGetItemAnim))
				{
					types.Add(item.type);
				}
				Assert.Equal(new List<int> { PanelPopupGetItemAnim.ANIM_ITEM_TYPE_ITEM, PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM,
					PanelPopupGetItemAnim.ANIM_ITEM_TYPE_PARTNER }, types);

				// Town reward ids are listed by item name, so 3003 shows as "Rough Ruby".
				Send(RPC_Player_Enum.RPC_Player_CB_GetCountryWarTownReward, p => p.Write(new List<uint> { 3003 }));
				Assert.Equal(new List<string> { "Rough Ruby" }, Rows(Main.gUIManager.panelGuild.pageStore.rewardList));
			}
		}
	}
}
