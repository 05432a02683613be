/*
 * Tests that drive the game's panels by building server packets with PacketBuff and handing them
 * to Player through TestScene: Send delivers RPC_Player callbacks, and Receive delivers an
 * object's UP_STATE update addressed by its net id. Each test opens its own TestScene in a using
 * block. It sends one or more packets and then reads the labels, rows and active flags that
 * scene.ui exposes. EngineLoop.RunFrame is called wherever a result shows only after a frame, such
 * as list rows or the get-item animation. The helpers below write the shared parts of packets, and
 * TakePopup clears the popup between checks so each send is judged on its own.
 */
using System;
using System.Collections.Generic;
using Dradenia.Network;
using RPGNetwork.Pt;
using UnityEngine;
using Xunit;
using static Game.Tests.TestScene;

namespace Game.Tests
{
	/// <summary>
	/// The account bar, cards, PK, missions, tutorial and reward panels, fed through Player's
	/// handlers as the server's packets reach them.
	/// </summary>
	public class AccountCardAndMissionPanelTests
	{
		/// <summary>
		/// An object's class id, net id and update mask; its fields follow.
		/// </summary>
		private static void Head(PacketBuff p, ushort classId, uint netID, params int[] groups)
		{
			// The class id goes first as a ushort, then the net id as a uint, then the mask that
			// TestScene.Mask builds from the listed group numbers.
			p.Write(classId);
			p.Write(netID);
			p.Write(TestScene.Mask(groups));
		}

		private static void Partner(PacketBuff p, uint uid, uint partnerID)
		{
			// The net id is 5000 plus the uid, so uid 1 gets 5001 and partners sent in one packet
			// keep distinct ids. The three fields after the header are the uid, the partner id and
			// a ushort 1.
			Head(p, (ushort)RPC_RTPPartner_Enum.RTPPartner_CLASSID, 5000 + uid, 1, 2, 3);
			p.Write(uid);
			p.Write(partnerID);
			p.Write((ushort)1);
		}

		/// <summary>
		/// Writes the item count, then for each item a header with net id 6000 plus its id (3002
		/// gives 6002) and the item id twice, then the notify flag once for the whole group.
		/// </summary>
		private static void StackItems(bool notify, params uint[] itemIDs)
		{
			Send(RPC_Player_Enum.RPC_Player_CB_SynStackItemGrp, p =>
			{
				p.Write((ushort)itemIDs.Length);
				foreach (uint itemID in itemIDs)
				{
					Head(p, (ushort)RPC_StackItem_Enum.StackItem_CLASSID, 6000 + itemID, 1, 2);
					p.Write(itemID);
					p.Write(itemID);
				}
				p.Write(notify);
			});
		}

		/// <summary>
		/// Net id 7000 plus the quest id. The mission test later reaches the same object through
		/// Receive with 7000u + 11102.
		/// </summary>
		private static void QuestHistory(uint questID, byte state)
		{
			Send(RPC_Player_Enum.RPC_Player_CB_SynQuestHisGrp, p =>
			{
				p.Write((ushort)1);
				Head(p, (ushort)RPC_QuestHis_Enum.QuestHis_CLASSID, 7000 + questID, 1, 2);
				p.Write(1u);
				p.Write(questID);
				p.Write(state);
			});
		}

		/// <summary>
		/// A one-account group with net id 8001. The nickname and the ushort 5 come back in the PK
		/// list as "Rival (Lv.5)".
		/// </summary>
		private static void Accounts(PacketBuff p, string nickName)
		{
			p.Write((ushort)1);
			Head(p, (ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID, 8001, 3, 4);
			p.Write(nickName);
			p.Write((ushort)5);
		}

		/// <summary>
		/// Expected texts come from the same string table the panels read, so the asserts do not
		/// depend on the wording of any entry.
		/// </summary>
		private static string Text(string key)
		{
			return Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
		}

		/// <summary>
		/// The popup's text, emptied for the next check.
		/// </summary>
		private static string TakePopup(TestScene scene)
		{
			string text = scene.ui.panelPopUpBox.labelMessage.text;
			// Once cleared, an empty result from a later call means that send put nothing new in
			// the popup. The ChangeName code 3 and DoChallengeQuest 8 checks rely on this.
			scene.ui.panelPopUpBox.labelMessage.text = string.Empty;
			return text;
		}

		[Fact]
		public void AccountSyncFillsTheUpperBarAndALevelChangeShowsTheBox()
		{
			using (TestScene scene = new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_SynAccount, p =>
				{
					// The header lists groups 3 to 10 and 31, and the fields follow: name, a
					// ushort level, then ten uints. The assert below pairs them as exp 250/1000,
					// money 500, GMoney 20, food 30/120, command 5/10, and speedups 2 and 4.
					Head(p, (ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID, 8000, 3, 4, 5, 6, 7, 8, 9, 10, 31);
					p.Write("Hero");
					p.Write((ushort)3);
					p.Write(250u);
					p.Write(1000u);
					p.Write(500u);
					p.Write(20u);
					p.Write(30u);
					p.Write(120u);
					p.Write(5u);
					p.Write(10u);
					p.Write(2u);
					p.Write(4u);
				});
				PanelUpperInfo bar = scene.ui.panelUpperInfo;
				Assert.Equal(new[] { "Hero", " 3", "250/1000", "500", "20", "30/120", "5/10", "2", "4" },
							 new[] { bar.accountName.text, bar.levelLabel.text, bar.expLabel.text, bar.moneyLabel.text, bar.GMoneyLabel.text,
									 bar.energyFood.text, bar.energyCommand.text, bar.speedupFoodLabel.text, bar.speedupCommandLabel.text });
				// Each slider is current over maximum: food 30/120 = 0.25 and command 5/10 = 0.5.
				Assert.Equal(0.25f, bar.foodSlider.sliderValue);
				Assert.Equal(0.5f, bar.commandSlider.sliderValue);

				// The first frames set the level baseline; a later level change shows the box.
				EngineLoop.RunFrame();
				// The update addresses net id 8000 from the sync and names groups 4 and 21,
				// carrying the new level 4 and a gem count of 12 that lands on the market panel.
				TestScene.Receive((ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE, p =>
				{
					p.Write(8000u);
					p.Write(TestScene.Mask(4, 21));
					p.Write((ushort)4);
					p.Write(12u);
				});
				// The label changes as soon as the update is read; the level-up popup is checked
				// only after the next frame.
				Assert.Equal(" 4", bar.levelLabel.text);
				Assert.Equal("12", scene.ui.panelMarket.labelGemNum.text);
				EngineLoop.RunFrame();
				Assert.Equal(string.Format(Text("MSG_LEVEL_UP"), 4), TakePopup(scene));
			}
		}

		[Fact]
		public void CardsSyncIntoTheListAndTheGetAnimationAndDeletesLeaveIt()
		{
			using (TestScene scene = new TestScene())
			{
				// Partners with uids 1 and 2 (partner ids 1001 and 1003) and the flag set,
				// followed by one item card with net id 5100 and item 2001 at level 2.
				Send(RPC_Player_Enum.RPC_Player_CB_SynPartnerGrp, p =>
				{
					p.Write((ushort)2);
					Partner(p, 1, 1001);
					Partner(p, 2, 1003);
					p.Write(true);
				});
				Send(RPC_Player_Enum.RPC_Player_CB_SynItemGrp, p =>
				{
					p.Write((ushort)1);
					Head(p, (ushort)RPC_RTPItem_Enum.RTPItem_CLASSID, 5100, 1, 2, 3);
					p.Write(9u);
					p.Write(2001u);
					p.Write((ushort)2);
					p.Write(false);
				});
				Assert.Equal(string.Format(Text("MSG_TUTORIAL_PARTNER_GET"), 2), scene.ui.panelTutorial.labelPartnerGet.text);

				Send(RPC_Player_Enum.RPC_Player_CB_SynCardDeleteGrp, p =>
				{
					// Card 77 matches no synced uid, so only card 1 leaves the list. The rows then
					// hold the 1003 partner and the item card.
					p.Write(new List<uint> { 1, 77 });
					p.Write(new List<uint>());
				});
				EngineLoop.RunFrame();
				Assert.Equal(new List<string> { "Mirela Lv.1", "Bronze Sword Lv.2" }, Rows(scene.ui.panelCard.cardList.transform));
				// The animation queued by the flagged partner sync still names partner 1001, even
				// though its card was deleted before the frame ran.
				Assert.Equal(string.Format(Text("MSG_GET_ITEM_ANIM"), "Aldric", 1), scene.ui.panelPopupGetItemAnim.labelItem.text);
			}
		}

		[Fact]
		public void StackItemsAreAnnouncedOnlyAfterTheFirstSyncAndNeverWhenOneIsUpdated()
		{
			using (TestScene scene = new TestScene())
			{
				UILabel message = scene.ui.panelMessage.labelMessage;
				// The first group is stored without a message even though notify is true.
				StackItems(true, 3002);
				Assert.Equal(string.Empty, message.text);

				StackItems(true, 3003);
				// From the second sync on, a new item is announced in green markup with its name,
				// here 3003.
				Assert.Equal("[00DD00]" + Text("MSG_GOT") + " Rough Ruby[-]", message.text);

				// Type 4 (Allwyn Card) is never announced; an update of a held item silences the
				// rest of its group.
				message.text = string.Empty;
				StackItems(true, 3001, 3003, 3004);
				Assert.Equal(string.Empty, message.text);
				// The count is 4, one per distinct id (3002, 3003, 3001, 3004), so the update of
				// 3003 did not add a second entry.
				Assert.Equal(4, Main.gPlayer.sStackItemMap.Count);
			}
		}

		[Fact]
		public void CollectionCountsPartnersByDisplayIdAndItemsById()
		{
			using (new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_CollectionList, p =>
				{
					// The two lists pair by index. 1001 appears twice but is counted once, 9999
					// adds nothing, and 2001 sent twice with different second values is also
					// counted once.
					p.Write(new List<uint> { 1001, 1001, 9999, 1003, 2001, 2001 });
					p.Write(new List<ushort> { 0, 0, 0, 0, 1, 5 });
				});
				Assert.Equal(new List<string> { "No.001", "No.003" }, Main.gPlayer.sPartnerCollection);
				Assert.Equal(2, Main.gPlayer.partnerCardCollectNum);
				Assert.Equal(new List<uint> { 2001 }, Main.gPlayer.sItemCollection);
				Assert.Equal(1, Main.gPlayer.itemCardCollectNum);
			}
		}

		[Fact]
		public void IntensifySellMixAndExtraAttributeRepliesShowTheirOutcome()
		{
			using (TestScene scene = new TestScene())
			{
				// A nonzero first value gives message 1 formatted with both values, and 0 gives
				// message 2 with no numbers.
				Send(RPC_Player_Enum.RPC_Player_CB_SellCardResult, p => { p.Write(100u); p.Write(5u); });
				Assert.Equal(string.Format(Text("MSG_SELL_CARD_MESSAGE_1"), 100, 5), TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_SellCardResult, p => { p.Write(0u); p.Write(5u); });
				Assert.Equal(Text("MSG_SELL_CARD_MESSAGE_2"), TakePopup(scene));

				// A second value of 0 shows mix result 1, while an item id (2002) queues the
				// get-item animation, read after a frame.
				Send(RPC_Player_Enum.RPC_Player_CB_MixProduct, p => { p.Write(2u); p.Write(0u); });
				Assert.Equal(Text("MSG_MIX_ITEM_RESULT_1"), TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_MixProduct, p => { p.Write(2u); p.Write(2002u); });
				EngineLoop.RunFrame();
				Assert.Equal(string.Format(Text("MSG_GET_ITEM_ANIM"), "Leather Armour", 1), scene.ui.panelPopupGetItemAnim.labelItem.text);

				// Result byte 0 means success and byte 2 means failure. The second value is the
				// same in both sends.
				Send(RPC_Player_Enum.RPC_Player_CB_AddExtraAttribute, p => { p.Write((byte)0); p.Write(1u); });
				Assert.Equal(Text("MSG_EXTRA_ATTRIBUTE_SUCCESS"), TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_AddExtraAttribute, p => { p.Write((byte)2); p.Write(1u); });
				Assert.Equal(Text("MSG_EXTRA_ATTRIBUTE_FAIL"), TakePopup(scene));
			}
		}

		[Fact]
		public void TransformAwakeResultShowsAttributesThenSkillsOverTheClicks()
		{
			using (TestScene scene = new TestScene())
			{
				// A partner card for 1001 is built locally and reloaded so that PickCard has its
				// data before the result arrives.
				RTPPartner partner = new RTPPartner();
				partner.partner_id = 1001;
				partner.ReloadPartnerCard();
				// The result itself marks the main card as up for a transform awake.
				scene.ui.panelIntensity.PickCard(partner, null);
				Action result = () => Send(RPC_Player_Enum.RPC_Player_CB_TransformAwakeCard, p =>
				{
					foreach (uint partnerID in new uint[] { 1001, 1003 })
					{
						// Two upgrade records with net ids 8301001 and 8301003, groups 1 and 5.
						// The last field is 0 for 1001 and 900 for 1003.
						Head(p, (ushort)RPC_UpgradeInfo_Enum.UpgradeInfo_CLASSID, 8300 + partnerID, 1, 5);
						p.Write(partnerID);
						p.Write(100u);
						p.Write(50u);
						p.Write(partnerID == 1001 ? 0u : 900u);
					}
				});
				result();
				PanelIntensifyAnim anim = scene.ui.panelIntensifyAnim;
				// On the attribute page, index 5 reads 900 on the new side and "--" on the old
				// side, where the 1001 record carries 0.
				Assert.Equal(new[] { "Southern League", "Healer", "Archers", "100", "900", "--" },
							 new[] { anim.set4PartnerNew[0].text, anim.set4PartnerNew[1].text, anim.set4PartnerNew[2].text,
									 anim.set4PartnerNew[3].text, anim.set4PartnerNew[5].text, anim.set4PartnerOld[5].text });

				// Composite -> first page -> skill page -> waiting, with the share button.
				anim.gameObject.SendMessage("OnClick");
				anim.gameObject.SendMessage("OnClick");
				// Two clicks leave animState at 4, the skill page, where the old and new sets are
				// overwritten with skill names.
				Assert.Equal(4, anim.animState);
				Assert.Equal(new[] { "Slash", "Fire Arrow", "Healing Rain", "--" },
							 new[] { anim.set4PartnerOld[0].text, anim.set4PartnerNew[0].text, anim.set4PartnerNew[1].text, anim.set4PartnerOld[2].text });
				anim.gameObject.SendMessage("OnClick");
				Assert.True(anim.shareButtonGO.activeSelf);
				anim.gameObject.SendMessage("OnClick");
				// The fourth click closes the whole panel, so the next result starts again from
				// the first page.
				Assert.False(scene.ui.panelIntensifyAnimGO.activeSelf);

				// The next result's first page has its attribute captions again.
				result();
				// The headers checked here are the captions the skill page had replaced, which
				// shows each new result restores them.
				Assert.Equal(new[] { Text("MSG_INTENSIFY_RESULT_GROUPS_HEADER"), Text("MSG_INTENSIFY_RESULT_INT_HEADER") },
							 new[] { anim.set4TransformAwakeHeaders[0].text, anim.set4TransformAwakeHeaders[4].text });
			}
		}

		[Fact]
		public void TheIntensifyPageShowsTheGreatSuccessEventWhileItRuns()
		{
			using (TestScene scene = new TestScene())
			{
				// Server time is fixed, and the event window runs from now+10 to now+20, so the
				// sync happens before it opens.
				const uint now = 1797120000;
				Main.SetServerTime(now);
				Main.gPlayer.gAccount = new RTPAccount();
				Send(RPC_Player_Enum.RPC_Player_CB_SynEventTime, p =>
				{
					p.Write(new List<ushort> { (ushort)RTPEventType.RTPEventType_GreatSuccessUp });
					p.Write(new List<uint> { now + 10 });
					p.Write(new List<uint> { now + 20 });
				});
				UILabel label = scene.ui.panelIntensity.labelGreatSuccessEvent;
				Assert.Equal(string.Empty, label.text);

				// Player.Update checks the events once a whole second has passed.
				Main.SetServerTime(now + 15);
				// Each frame adds 2 seconds of game time. At now+15 the time is inside the window,
				// so the event text appears.
				EngineLoop.RunFrame(2f);
				EngineLoop.RunFrame(2f);
				Assert.Equal(Text("MSG_EVENT_GREAT_SUCCESS_UP"), label.text);
				Main.SetServerTime(now + 25);
				// At now+25 the window has closed and the label empties on the next check.
				EngineLoop.RunFrame(2f);
				Assert.Equal(string.Empty, label.text);

				// Opened while the event runs, the page shows it at once.
				scene.ui.panelIntensityGO.SetActive(false);
				Main.SetServerTime(now + 15);
				scene.ui.panelIntensityGO.SetActive(true);
				Assert.Equal(Text("MSG_EVENT_GREAT_SUCCESS_UP"), label.text);
			}
		}

		[Fact]
		public void CardRowsPickTheMainCardThenASacrificeFromTheOtherCardsOfItsPartner()
		{
			using (TestScene scene = new TestScene())
			{
				// Uids 1 and 2 both hold partner 1001 and uid 3 holds 1003, giving the main card
				// one possible sacrifice.
				Send(RPC_Player_Enum.RPC_Player_CB_SynPartnerGrp, p =>
				{
					p.Write((ushort)3);
					Partner(p, 1, 1001);
					Partner(p, 2, 1001);
					Partner(p, 3, 1003);
					p.Write(false);
				});
				// The button lives outside the UI tree and is found and clicked directly.
				GameObject button = new GameObject("ButtonSelectOblationCard");
				button.AddComponent<ButtonSelectOblationCard>();
				scene.ui.panelCard.Refresh();
				// Before a main card is chosen the click does nothing: the full list stays.
				button.SendMessage("OnClick");
				Assert.Equal(3, Rows(scene.ui.panelCard.cardList.transform).Count);
				// Clicking the row for uid 1 makes it the main card, shown by name on the
				// intensify panel.
				GameObject.Find("card1").SendMessage("OnClick");
				Assert.Equal("Aldric", scene.ui.panelIntensity.mainCard.labelName.text);
				button.SendMessage("OnClick");
				EngineLoop.RunFrame();

				// Page 4 is past the last, so the one page there is shows.
				Assert.Equal(new List<string> { "Aldric Lv.1" }, Rows(scene.ui.panelCard.cardList.transform));
				Assert.Equal(string.Format(Text("MSG_CARD_LIST_SELECT"), 2), scene.ui.panelCard.labelSelect.text);
				Assert.Equal(string.Format(Text("MSG_CARD_LIST_PAGE"), 1, 1), scene.ui.panelCard.labelPage.text);
				Assert.Same(scene.ui.panelIntensityGO, scene.ui.panelCard.preUIPanel);
				// The list held only uid 2: uid 1 is the main card and uid 3 is a different
				// partner. Picking it fills the sacrifice slot and returns to the intensify panel.
				GameObject.Find("card2").SendMessage("OnClick");
				Assert.Equal("Aldric", scene.ui.panelIntensity.sacrificeCard.labelName.text);
				Assert.Same(Main.gPlayer.sPartnerMap[2], scene.ui.panelIntensity.sacrificeCard.partnerInfo);
				Assert.False(scene.ui.panelCardGO.activeSelf);
				Assert.True(scene.ui.panelIntensityGO.activeSelf);
			}
		}

		[Fact]
		public void PKListPredictFightAndBattleResultReachTheirPanels()
		{
			using (TestScene scene = new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_PKList, p => Accounts(p, "Rival"));
				EngineLoop.RunFrame();
				Assert.Equal(new List<string> { "Rival (Lv.5)" }, Rows(scene.ui.panelPKList.playerList.transform));
				// A result of 0 with item 3002 gives the search-reply text.
				Send(RPC_Player_Enum.RPC_Player_CB_StackItemPKList, p => { p.Write((ushort)0); p.Write(3002u); });
				Assert.Equal(Text("MSG_SEARCH_PLAYER_REPLY"), TakePopup(scene));

				Send(RPC_Player_Enum.RPC_Player_CB_PreFightResult, p =>
				{
					Head(p, (ushort)RPC_RTPPreFightResult_Enum.RTPPreFightResult_CLASSID, 8100, 1, 2, 3);
					p.Write("Rival");
					p.Write((ushort)5);
					// Name, level and a win rate byte. 60 is shown as "Chance to win: 60%".
					p.Write((byte)60);
				});
				PanelPKpredict predict = scene.ui.panelPKpredict;
				Assert.Equal(new[] { "Rival", "5", "Chance to win: 60%" }, new[] { predict.labelNickName.text, predict.labelLevel.text, predict.labelWinRate.text });
				// Each reply moves the tutorial on while it is not complete.
				Assert.Equal(string.Format(Text("MSG_TUTORIAL_STEP"), 3), scene.ui.panelTutorial.labelStep.text);

				Send(RPC_Player_Enum.RPC_Player_CB_DoFight, p => p.Write((byte)3));
				// DoFight code 3 selects the daily-limit failure text.
				Assert.Equal(Text("MSG_PK_FAIL_DAYLIMIT"), TakePopup(scene));

				Send(RPC_Player_Enum.RPC_Player_CB_PKBattleResult, p =>
				{
					// Fields in order: battle type 1, win, money 120, enemy name, reward item
					// 3001, renown 7, exp 30, and a final flag. The assert below reads them back
					// in that order.
					p.Write((byte)1); p.Write(true); p.Write(120u); p.Write("Rival"); p.Write(3001u); p.Write(7u); p.Write(30u); p.Write(false);
				});
				PanelPKResult result = scene.ui.panelPKResult;
				Assert.Equal(new[] { Text("MSG_PK_RESULT_WIN"), "120", "Rival", "Allwyn Card", "7", "30" },
							 new[] { result.labelResult.text, result.labelMoneyChange.text, result.labelEnemyName.text, result.labelRewardItem.text, result.labelRenown.text, result.labelExp.text });
				Assert.False(result.buttonFightAgainGO.activeSelf);
				// After a PK result the fight-again button stays hidden and the UI blocks other
				// popups.
				Assert.False(scene.ui.canShowPopup);

				// Battle types 4 and 5 leave the panel as it was.
				Send(RPC_Player_Enum.RPC_Player_CB_PKBattleResult, p =>
				{
					p.Write((byte)4); p.Write(false); p.Write(0u); p.Write("Other"); p.Write(0u); p.Write(0u); p.Write(0u); p.Write(true);
				});
				Assert.Equal("Rival", result.labelEnemyName.text);
			}
		}

		[Fact]
		public void MissionRowsFollowChaptersHistoryAndStoryResets()
		{
			using (TestScene scene = new TestScene())
			{
				// Histories: 10101 with state 3, 11102 with state 2, and 90001 with state 1, which
				// feeds the challenge list.
				QuestHistory(10101, 3);
				QuestHistory(11102, 2);
				QuestHistory(90001, 1);
				Send(RPC_Player_Enum.RPC_Player_CB_SynChapterGrp, p =>
				{
					p.Write((ushort)2);
					foreach (uint chapterID in new uint[] { 1, 11 })
					{
						Head(p, (ushort)RPC_RTPChapter_Enum.RTPChapter_CLASSID, 7100 + chapterID, 1, 2);
						p.Write(1u);
						p.Write(chapterID);
						// Chapter 1 is sent with byte 1 and chapter 11 with byte 0. The rows show
						// these as cleared and open.
						p.Write((byte)(chapterID == 1 ? 1 : 0));
					}
				});
				PanelMission panel = scene.ui.panelMission;
				MissionDetial done = panel.GetMissionDetail(10101);
				Assert.Equal(new[] { "Bandits on the Road", "Progress 3/3", Text("MSG_MISSION_COMPLETE"), Text("MSG_MISSION_CAN_DO") },
							 new[] { done.missionName.text, done.missionProgress.text, done.missionState.text, done.missionCanDo.text });
				// 10102 has no history yet is still available; 11102 has history yet shows locked,
				// and 10201 gets no row at all.
				Assert.Equal(Text("MSG_MISSION_CAN_DO"), panel.GetMissionDetail(10102).missionCanDo.text);
				MissionDetial story = panel.GetMissionDetail(11102);
				Assert.Equal(new[] { "Progress 2/3", Text("MSG_MISSION_LOCKED") }, new[] { story.missionProgress.text, story.missionCanDo.text });
				Assert.Null(panel.GetMissionDetail(10201));
				EngineLoop.RunFrame();
				Assert.Equal(new List<string> { "Chapter 1: cleared", "Chapter 11: open" }, Rows(panel.chapterList.transform));
				Assert.Equal(new List<string> { "Bandit Chief: state 1" }, Rows(scene.ui.panelBreakFormation.challengeList.transform));

				// This addresses quest 11102's object (net id 18102) and sets group 2 to state 3,
				// which marks the existing row complete without a resync.
				TestScene.Receive((ushort)RPC_QuestHis_Enum.RPC_QuestHis_UP_STATE, p => { p.Write(7000u + 11102); p.Write(TestScene.Mask(2)); p.Write((byte)3); });
				Assert.Equal(Text("MSG_MISSION_COMPLETE"), story.missionState.text);
				// Resetting chapter 11 puts its quest's progress back to 0/3 and the state back to
				// in progress on the same row object.
				Send(RPC_Player_Enum.RPC_Player_CB_ResetStoryChapter, p => { p.Write(11u); p.Write(true); });
				Assert.Equal(new[] { "Progress 0/3", Text("MSG_MISSION_IN_PROGRESS") }, new[] { story.missionProgress.text, story.missionState.text });
			}
		}

		[Fact]
		public void RewardsShowTheMessageFormatAndTheRewardOnTheMissionPanel()
		{
			using (TestScene scene = new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_Rewards, p =>
				{
					// Exp 50, then three uints of which the bonus money is 8, item 3002 and bonus
					// type 2. Only the nonzero figures get green markup in the message.
					p.Write(50u); p.Write(0u); p.Write(0u); p.Write(8u); p.Write(0u); p.Write(3002u); p.Write((byte)2);
				});
				Assert.Equal("EXP +[00DD00]50[-] (bonus 0), money +0 (bonus [00DD00]8[-])", scene.ui.panelMessage.labelMessage.text);
				PanelMission panel = scene.ui.panelMission;
				Assert.Equal(new[] { "50", "8", "", "Stamina Potion", Text("MSG_REWARD_BONUS_2") },
							 new[] { panel.labelRewardExp.text, panel.labelRewardBoundsMoney.text, panel.labelRewardPartner.text, panel.labelRewardItem.text, panel.labelRewardBonus.text });
				EngineLoop.RunFrame();
				Assert.Equal(string.Format(Text("MSG_GET_ITEM_ANIM"), "Stamina Potion", 1), scene.ui.panelPopupGetItemAnim.labelItem.text);

				// The chapter id is placed straight into the completion text, and the reply also
				// raises the review flag.
				Send(RPC_Player_Enum.RPC_Player_CB_ChapterRewards, p => { p.Write(6001000u); p.Write(0u); p.Write(0u); });
				Assert.Equal(string.Format(Text("MSG_CHAPTER_COMPLETE"), 6001000), TakePopup(scene));
				Assert.True(Main.gPlayer.needReviewIndicate);
			}
		}

		[Fact]
		public void DoQuestFailureActionErrorsAndChallengeRepliesPickTheirTexts()
		{
			using (TestScene scene = new TestScene())
			{
				PanelMission panel = scene.ui.panelMission;
				panel.curMissionID = 10101;
				// Type 1 key 2 shows error text 2, and it also clears the current mission and
				// marks it cancelled.
				Send(RPC_Player_Enum.RPC_Player_CB_ActionError, p => { p.Write((ushort)1); p.Write((ushort)2); });
				Assert.Equal(Text("MSG_ACTION_ERROR_2"), TakePopup(scene));
				Assert.Equal(0u, panel.curMissionID);
				Assert.Equal(Text("MSG_MISSION_CANCEL"), panel.labelMissionState.text);

				// Keys 6 to 9 of type 2 skip text 8, which belongs to type 3.
				ushort[] keys = { 5, 6, 9 };
				// Key 5 maps to text 7 and key 6 to text 9, so the step after key 5 skips one
				// number. Key 9 then lands on 12.
				string[] texts = { "MSG_ACTION_ERROR_7", "MSG_ACTION_ERROR_9", "MSG_ACTION_ERROR_12" };
				for (int i = 0; i < keys.Length; i++)
				{
					// The writer reads i when it runs, so this relies on Send running it before
					// the loop moves on.
					Send(RPC_Player_Enum.RPC_Player_CB_ActionError, p => { p.Write((ushort)2); p.Write(keys[i]); });
					Assert.Equal(Text(texts[i]), TakePopup(scene));
				}
				Send(RPC_Player_Enum.RPC_Player_CB_ActionError, p => { p.Write((ushort)3); p.Write((ushort)1); });
				Assert.Equal(Text("MSG_ACTION_ERROR_8"), TakePopup(scene));

				panel.labelMissionState.text = string.Empty;
				// A failed DoQuest shows its text and also marks the mission cancelled.
				Send(RPC_Player_Enum.RPC_Player_CB_DoQuest, p => p.Write((byte)1));
				Assert.Equal(Text("MSG_DO_QUEST_FAIL"), TakePopup(scene));
				Assert.Equal(Text("MSG_MISSION_CANCEL"), panel.labelMissionState.text);

				// Code 8 shows nothing, while code 2 maps to challenge reply text 0.
				Send(RPC_Player_Enum.RPC_Player_CB_DoChallengeQuest, p => p.Write((byte)8));
				Assert.Equal(string.Empty, TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_DoChallengeQuest, p => p.Write((byte)2));
				Assert.Equal(Text("MSG_CHALLENGE_REPLY_0"), TakePopup(scene));
				// Reward type 7 with amount 5 is animated as 5 gems, using the gem caption instead
				// of an item name.
				Send(RPC_Player_Enum.RPC_Player_CB_ChallengeQuestRewards, p => { p.Write((byte)7); p.Write(0u); p.Write(5u); });
				EngineLoop.RunFrame();
				Assert.Equal(string.Format(Text("MSG_GET_ITEM_ANIM"), Text("MSG_ANIM_ITEM_GEM"), 5), scene.ui.panelPopupGetItemAnim.labelItem.text);
			}
		}

		[Fact]
		public void CharacterChoiceNamesAndNewbieStepsFollowTheServer()
		{
			using (TestScene scene = new TestScene())
			{
				PanelChangeName panel = scene.ui.panelChangeName;
				// The ids come back as rows in the order sent, named by partner.
				Send(RPC_Player_Enum.RPC_Player_CB_SelectCharacter, p => p.Write(new List<uint> { 1001, 1003 }));
				EngineLoop.RunFrame();
				Assert.Equal(new List<string> { "Aldric", "Mirela" }, Rows(panel.partnerList.transform));
				Assert.Equal(Text("MSG_CHANGE_NAME_SELECT"), panel.labelHint.text);

				GameObject button = new GameObject("SelectThisChar");
				button.AddComponent<SelectThisChar>();
				button.SendMessage("OnClick");
				EngineLoop.RunFrame();
				Assert.Equal(Text("MSG_CHANGE_NAME_CONFIRM"), panel.labelHint.text);
				Assert.True(panel.panelSelectConfirm.activeSelf);
				// Confirming a choice stops dragging the list and hides the left arrow along with
				// showing the confirm panel.
				Assert.False(panel.objectDrag.enabled);
				Assert.False(panel.arrowLeftGO.activeSelf);

				// Result 1 closes the name panel and starts the tutorial at step 1.
				Send(RPC_Player_Enum.RPC_Player_CB_GetStartCharacter, p => p.Write((byte)1));
				Assert.False(scene.ui.panelChangeNameGO.activeSelf);
				PanelTutorial tutorial = scene.ui.panelTutorial;
				Assert.Equal(string.Format(Text("MSG_TUTORIAL_STEP"), 1), tutorial.labelStep.text);

				// A step other than 0 rolls back to it; 0 completes once, later 0s are ignored.
				Send(RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction, p => p.Write(4u));
				Assert.Equal(string.Format(Text("MSG_TUTORIAL_STEP"), 4), tutorial.labelStep.text);
				Send(RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction, p => p.Write(0u));
				Assert.Equal(Text("MSG_TUTORIAL_COMPLETE"), tutorial.labelStep.text);
				Assert.True(Main.gPlayer.TutorialCompleted);
				Assert.False(tutorial.gameObject.activeSelf);
				tutorial.labelStep.text = string.Empty;
				Send(RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction, p => p.Write(0u));
				Assert.Equal(string.Empty, tutorial.labelStep.text);
				Send(RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction, p => p.Write(2u));
				Assert.Equal(string.Format(Text("MSG_TUTORIAL_STEP"), 2), tutorial.labelStep.text);
				// Even after completion, a nonzero step is still recorded as the server's step and
				// shown.
				Assert.Equal(2, Main.gPlayer.ServerTutorialStep);
			}
		}

		[Fact]
		public void ChangeNameRepliesReopenTheNamePopupWithTheirText()
		{
			using (TestScene scene = new TestScene())
			{
				GameObject popup = scene.ui.panelChangeName.panelChangeNamePopUp;
				popup.SetActive(false);
				// Code 3 leaves the name popup closed and puts nothing in the general popup.
				Send(RPC_Player_Enum.RPC_Player_CB_ChangeName, p => p.Write((byte)3));
				Assert.False(popup.activeSelf);
				Assert.Equal(string.Empty, TakePopup(scene));

				// Codes 2 and 9 share the repeat text. Each listed code reopens the name popup,
				// checked once after the loop.
				byte[] codes = { 10, 5, 7, 2, 9 };
				string[] texts = { "MSG_CHAR_CREATE_NICKNAME_INVITE_FAIL", "MSG_CHAR_CREATE_NICKNAME_TOO_LONG",
								   "MSG_CHAR_CREATE_ACCT_NICKNAME_INVALID", "MSG_CHAR_CREATE_NICKNAME_REPEAT", "MSG_CHAR_CREATE_NICKNAME_REPEAT" };
				for (int i = 0; i < codes.Length; i++)
				{
					Send(RPC_Player_Enum.RPC_Player_CB_ChangeName, p => p.Write(codes[i]));
					Assert.Equal(Text(texts[i]), TakePopup(scene));
				}
				Assert.True(popup.activeSelf);
			}
		}

		[Fact]
		public void DailyLoginAndCardListRewardsShowOnTheirPanels()
		{
			using (TestScene scene = new TestScene())
			{
				// Reward id 3, no partner (0) and item 2001. The zero partner leaves its label
				// empty.
				Send(RPC_Player_Enum.RPC_Player_CB_DailyReward, p => { p.Write((ushort)3); p.Write(0u); p.Write(2001u); });
				PanelDayLogin day = scene.ui.panelDayLogin;
				Assert.Equal(new[] { "Login reward 3", "", "Bronze Sword" }, new[] { day.labelRewardID.text, day.labelRewardPartner.text, day.labelRewardItem.text });

				Send(RPC_Player_Enum.RPC_Player_CB_SynCardListRewardGrp, p =>
				{
					p.Write((ushort)1);
					Head(p, (ushort)RPC_RTPCardListReward_Enum.RTPCardListReward_CLASSID, 8200, 1, 2, 3);
					// Two uint ids, then ushort 2 collected and a ushort 1. The album entry is
					// keyed by group 1.
					p.Write(1u); p.Write(1u); p.Write((ushort)2); p.Write((ushort)1);
				});
				EngineLoop.RunFrame();
				albumShot shot = scene.ui.panelAlbum.sAlbumShotMap[1];
				Assert.Equal(new[] { "Card group 1", "2 cards collected" }, new[] { shot.labelGroup.text, shot.labelCount.text });
				// The update addresses net id 8200 and rewrites group 2, moving the count from 2
				// to 3 on the same shot.
				TestScene.Receive((ushort)RPC_RTPCardListReward_Enum.RPC_RTPCardListReward_UP_STATE, p => { p.Write(8200u); p.Write(TestScene.Mask(2)); p.Write((ushort)3); });
				Assert.Equal("3 cards collected", shot.labelCount.text);

				// An all-zero reply is a failure; the second reply names partner 1003 in the
				// animation.
				Send(RPC_Player_Enum.RPC_Player_CB_GetCardListReward, p => { p.Write(0u); p.Write(0u); p.Write(0u); p.Write(0u); p.Write(0u); });
				Assert.Equal(Text("MSG_REWARD_GOT_FAIL"), TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_GetCardListReward, p => { p.Write(1u); p.Write(2u); p.Write(2u); p.Write(1003u); p.Write(1u); });
				EngineLoop.RunFrame();
				Assert.Equal(string.Format(Text("MSG_GET_ITEM_ANIM"), "Mirela", 1), scene.ui.panelPopupGetItemAnim.labelItem.text);
			}
		}

		[Fact]
		public void ShareAndConversionRepliesShowTheirTexts()
		{
			using (TestScene scene = new TestScene())
			{
				// With a nonzero item the item's name follows the text. With item 0 the partner's
				// full name is used instead (1001 gives "Aldric the Bold").
				Send(RPC_Player_Enum.RPC_Player_CB_ShareReward, p => { p.Write((ushort)1); p.Write(1001u); p.Write(3002u); });
				Assert.Equal(Text("MSG_SHARE_REWARD_GOT") + "Stamina Potion", TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_ShareReward, p => { p.Write((ushort)1); p.Write(1001u); p.Write(0u); });
				Assert.Equal(Text("MSG_SHARE_REWARD_GOT") + "Aldric the Bold", TakePopup(scene));
				Send(RPC_Player_Enum.RPC_Player_CB_ShareReward, p => { p.Write((ushort)0); p.Write(0u); p.Write(0u); });
				Assert.Equal(Text("MSG_SHARE_REWARD_FAIL"), TakePopup(scene));

				// Code 3 means success, code 1 gives register message 3, and 0 means failure.
				byte[] codes = { 3, 1, 0 };
				string[] texts = { "MSG_CONVERT_ACCOUNT_SUCCESS", "MSG_REGISTER_MESSAGE_3", "MSG_CONVERT_ACCOUNT_FAIL" };
				for (int i = 0; i < codes.Length; i++)
				{
					Send(RPC_Player_Enum.RPC_Player_CB_ConvertAccountInfo, p => p.Write(codes[i]));
					Assert.Equal(Text(texts[i]), TakePopup(scene));
				}
			}
		}

		[Fact]
		public void EventsStartAndEndOnTheTimerTicksOnlyWhenTheyCross()
		{
			using (new TestScene())
			{
				List<string> fired = new List<string>();
				Action<uint> started = type => fired.Add("start " + type);
				Action<uint> ended = type => fired.Add("end " + type);
				// These events belong to Player, not to the scene, so the finally block removes
				// the handlers for the tests that run after.
				Player.gameEventStartEvent += started;
				Player.gameEventEndEvent += ended;
				try
				{
					// Event 1 runs from now+100 to now+200 and event 2 from now-100 to now+100.
					uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
					Main.SetServerTime(now);
					Main.gPlayer.gAccount = new RTPAccount();
					// Event 1 starts later; event 2 already runs at the sync, so only its end fires.
					Send(RPC_Player_Enum.RPC_Player_CB_SynEventTime, p =>
					{
						p.Write(new List<ushort> { 1, 2 });
						p.Write(new List<uint> { now + 100, now - 100 });
						p.Write(new List<uint> { now + 200, now + 100 });
					});
					foreach (uint serverTime in new uint[] { now + 150, now + 250 })
					{
						Main.SetServerTime(serverTime);
						// Four 0.5-second frames add up to 2 seconds of game time, so each server
						// time gets its event check.
						for (int i = 0; i < 4; i++)
						{
							EngineLoop.RunFrame(0.5f);
						}
					}
					// At now+150, event 1 has started and event 2 has ended. At now+250 event 1
					// ends, and no event ever fires twice.
					Assert.Equal(new List<string> { "start 1", "end 2", "end 1" }, fired);
				}
				finally
				{
					Player.gameEventStartEvent -= started;
					Player.gameEventEndEvent -= ended;
				}
			}
		}
	}
}
