/*
 * Runs mail, friend, charge shop, copper shop and team formation replies end to end. Each test
 * opens a TestScene, writes a server reply into a packet through Send or TestScene.Receive, and
 * then checks Main.gPlayer's maps and the panels' labels and rows. The private helpers lay out
 * each net object as class id, net id, group mask, then the fields of the masked groups in order,
 * so any change to a class's fields must be made here too. Popup and Rows read back what the
 * handlers displayed, and Animated reads the get-item animation after one frame.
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
	/// Mail, friends, the two shops and the team formations, fed through Player's handlers and the
	/// net objects' hooks as the server would feed them.
	/// </summary>
	public class MailFriendShopAndTeamTests
	{
		/// <summary>
		/// GameObject.Find returns null when no active object has the name, so a wrong row name
		/// ends in a NullReferenceException rather than a failed assertion.
		/// </summary>
		private static void Click(string name)
		{
			GameObject.Find(name).SendMessage("OnClick");
		}

		/// <summary>
		/// Writes a ushort count, then one mail per id with net id id + 100 and groups 1 and 2.
		/// Group 1 is the id and group 2 is three strings. For id 2 that is "s2", "t2" and "text
		/// 2", which the list shows as "From s2: t2".
		/// </summary>
		private static void Mails(PacketBuff p, bool init, params uint[] ids)
		{
			p.Write((ushort)ids.Length);
			foreach (uint id in ids)
			{
				p.Write((ushort)RPC_RTPMail_Enum.RTPMail_CLASSID);
				p.Write(id + 100);
				p.Write(TestScene.Mask(1, 2));
				p.Write(id);
				p.Write("s" + id);
				p.Write("t" + id);
				p.Write("text " + id);
			}
			// The flag is written once per group, after every mail. The second test shows the two
			// cases: true builds the list, while false adds the mails to sMailList and the panel
			// lists only the group's last mail.
			p.Write(init);
		}

		/// <summary>
		/// Friend net ids are uid + 200, and CanFight must address the same id. Groups 1 to 3 carry
		/// the uid, the can-fight flag, and then the name and a level of 5, which rows show as
		/// "Lv.5".
		/// </summary>
		private static void Friend(PacketBuff p, uint uid, string name, bool canFight)
		{
			p.Write((ushort)RPC_RTPFriend_Enum.RTPFriend_CLASSID);
			p.Write(uid + 200);
			p.Write(TestScene.Mask(1, 2, 3));
			p.Write(uid);
			p.Write(canFight);
			p.Write(name);
			p.Write((ushort)5);
		}

		/// <summary>
		/// An UP_STATE packet has no class id, only the net id, the mask and the masked fields.
		/// Here group 2 holds just the flag.
		/// </summary>
		private static void CanFight(uint uid, bool canFight)
		{
			TestScene.Receive((ushort)RPC_RTPFriend_Enum.RPC_RTPFriend_UP_STATE, p =>
			{
				p.Write(uid + 200);
				p.Write(TestScene.Mask(2));
				p.Write(canFight);
			});
		}

		/// <summary>
		/// Net ids are id + 300 and only group 1 is sent. The tests depend on the id, the name, the
		/// key "iap" (sent on purchase) and the 50 that rows show as "50 gems". The other zeros and
		/// strings fill their slots so the reader stays aligned.
		/// </summary>
		private static void ChargeShop(PacketBuff p, uint id, string name, ushort type)
		{
			p.Write((ushort)RPC_RTPChargeShop_Enum.RTPChargeShop_CLASSID);
			p.Write(id + 300);
			p.Write(TestScene.Mask(1));
			p.Write(id); p.Write(0u); p.Write((byte)0); p.Write("icon"); p.Write(name); p.Write(type);
			p.Write((ushort)0); p.Write((ushort)0); p.Write("desc");
			for (int i = 0; i < 8; i++) p.Write(0u);
			p.Write((byte)0); p.Write("iap"); p.Write(50u); p.Write(0u);
		}

		/// <summary>
		/// Every shop is named "box" plus its id with type 1, so id 2 lists as "box2: 50 gems".
		/// </summary>
		private static void ChargeShopList(params uint[] ids)
		{
			Send(RPC_Player_Enum.RPC_Player_CB_RequestChargeShopList, p =>
			{
				p.Write((ushort)ids.Length);
				foreach (uint id in ids) ChargeShop(p, id, "box" + id, 1);
			});
		}

		/// <summary>
		/// A purchase reply is the result byte, the shop id, then parallel one-entry lists of
		/// reward types and item ids. The charge shop test pairs type 7 with item 0 and expects
		/// "Got Gems x1".
		/// </summary>
		private static void Buy(RPC_Player_Enum id, byte result, uint shopID, uint type, uint itemID)
		{
			Send(id, p =>
			{
				p.Write(result);
				p.Write(shopID);
				p.Write(new List<uint> { type });
				p.Write(new List<uint> { itemID });
			});
		}

		/// <summary>
		/// Several replies carry only a result byte. In these tests 0 is success and other values
		/// choose a failure text.
		/// </summary>
		private static void Result(RPC_Player_Enum id, byte result)
		{
			Send(id, p => p.Write(result));
		}

		/// <summary>
		/// Runs frames until the get-item animation shows something.
		/// </summary>
		private static string Animated(TestScene scene)
		{
			// Only one frame runs and the label is read once, so the first reward must be on
			// screen after that frame.
			EngineLoop.RunFrame();
			return scene.ui.panelPopupGetItemAnim.labelItem.text;
		}

		[Fact]
		public void MailListOpensDeletesAndHandsOutAttachments()
		{
			using (TestScene scene = new TestScene())
			{
				// An initial group of mails 1 and 2 lists them in that order.
				Send(RPC_Player_Enum.RPC_Player_CB_SynMailGrp, p => Mails(p, true, 1, 2));
				Assert.Equal(new List<string> { "From s1: t1", "From s2: t2" }, Rows(scene.ui.panelMailList.gridMails.transform));

				// Rows are named "mail" plus the mail id, and clicking one opens the content panel
				// with that mail's text.
				Click("mail2");
				Assert.Equal("text 2", scene.ui.panelMailContent.labelContent.text);
				// Deleting another mail leaves the open one; deleting the open one closes it.
				Send(RPC_Player_Enum.RPC_Player_CB_DeleteMail, p => { p.Write(new List<uint> { 1 }); p.Write(true); });
				Assert.True(scene.ui.panelMailContentGO.activeSelf);
				Send(RPC_Player_Enum.RPC_Player_CB_DeleteMail, p => { p.Write(new List<uint> { 2 }); p.Write(true); });
				Assert.False(scene.ui.panelMailContentGO.activeSelf);
				Assert.Empty(Rows(scene.ui.panelMailList.gridMails.transform));
				// A successful delete also removes the mail from the player's map, not just its
				// row.
				Assert.Empty(Main.gPlayer.sMailList);
				// The false flag alone gives the failure popup here.
				Send(RPC_Player_Enum.RPC_Player_CB_DeleteMail, p => { p.Write(new List<uint> { 3 }); p.Write(false); });
				Assert.Equal("The mail could not be deleted.", Popup());

				// CB_MailSent carries a ushort code. Code 2 keeps the new-mail panel open with a
				// failure popup, and code 3 closes it with the success popup.
				Send(RPC_Player_Enum.RPC_Player_CB_MailSent, p => p.Write((ushort)2));
				Assert.Equal("The mail could not be sent.", Popup());
				Assert.True(scene.ui.panelNewMailGO.activeSelf);
				Send(RPC_Player_Enum.RPC_Player_CB_MailSent, p => p.Write((ushort)3));
				Assert.Equal("Mail sent.", Popup());
				Assert.False(scene.ui.panelNewMailGO.activeSelf);

				// The reply is the mail id and a success flag, then three lists read by index:
				// types, item ids and counts. The first entry, (4, 0, 100), is the one shown after
				// one frame as "Got Money x100".
				Send(RPC_Player_Enum.RPC_Player_CB_GetMailAttachment, p =>
				{
					p.Write(1u);
					p.Write(true);
					p.Write(new List<uint> { 4, 1 });
					p.Write(new List<uint> { 0, 3004 });
					p.Write(new List<uint> { 100, 3 });
				});
				Assert.Equal("Got Money x100", Animated(scene));
			}
		}

		[Fact]
		public void AnAddedMailGroupListsOnlyItsLastMail()
		{
			using (TestScene scene = new TestScene())
			{
				Send(RPC_Player_Enum.RPC_Player_CB_SynMailGrp, p => Mails(p, true, 1));
				Send(RPC_Player_Enum.RPC_Player_CB_SynMailGrp, p => Mails(p, false, 2, 3));
				// Mails 2 and 3 both enter sMailList, giving 3 in all, but only mail 3 gets a row.
				Assert.Equal(new List<string> { "From s1: t1", "From s3: t3" }, Rows(scene.ui.panelMailList.gridMails.transform));
				Assert.Equal(3, Main.gPlayer.sMailList.Count);

				// An empty added group hands the panel no mail.
				Send(RPC_Player_Enum.RPC_Player_CB_SynMailGrp, p => Mails(p, false));
				// The row count stays at 2 because the empty group adds nothing.
				Assert.Equal(2, Rows(scene.ui.panelMailList.gridMails.transform).Count);
			}
		}

		[Fact]
		public void FriendListSearchDeleteAndCanFightUpdates()
		{
			using (TestScene scene = new TestScene())
			{
				// A ushort count, then each friend. Rows read "name Lv.level - " followed by the
				// can-fight text.
				Send(RPC_Player_Enum.RPC_Player_CB_SynFriendGrp, p =>
				{
					p.Write((ushort)2);
					Friend(p, 10, "Ann", false);
					Friend(p, 11, "Bob", true);
				});
				Assert.Equal(new List<string> { "Ann Lv.5 - Cannot fight yet", "Bob Lv.5 - Can fight" }, Rows(scene.ui.panelFriendList.gridFriends.transform));

				// Friend rows are named "friend" plus the uid.
				Click("friend10");
				PanelFriendDetail detail = scene.ui.panelFriendDetail;
				Assert.Equal("Ann", detail.labelName.text);
				// The update for uid 10 reaches both the open detail panel and Ann's row.
				CanFight(10, true);
				Assert.Equal("Can fight", detail.labelCanFight.text);
				Assert.Equal("Ann Lv.5 - Can fight", Rows(scene.ui.panelFriendList.gridFriends.transform)[0]);
				// Another friend's update changes only their row; a hidden detail panel is left alone.
				CanFight(11, false);
				Assert.Equal("Ann", detail.labelName.text);
				// Once the detail panel is hidden, later updates skip it, yet the row still
				// changes.
				scene.ui.panelFriendDetailGO.SetActive(false);
				CanFight(10, false);
				Assert.Equal("Can fight", detail.labelCanFight.text);
				Assert.Equal("Ann Lv.5 - Cannot fight yet", Rows(scene.ui.panelFriendList.gridFriends.transform)[0]);

				// Search results arrive as a group of RTPAccount objects. Groups 3 and 4 hold the
				// name and the level, listed as "Cid Lv.9". A zero count shows a popup instead of
				// rows.
				Send(RPC_Player_Enum.RPC_Player_CB_SearchOnlinePlayerByLevelRange, p =>
				{
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID);
					p.Write(400u);
					p.Write(TestScene.Mask(3, 4));
					p.Write("Cid");
					p.Write((ushort)9);
				});
				Assert.Equal(new List<string> { "Cid Lv.9" }, Rows(scene.ui.panelFriendList.gridSearchPlayers.transform));
				Send(RPC_Player_Enum.RPC_Player_CB_SearchOnlinePlayerByLevelRange, p => p.Write((ushort)0));
				Assert.Equal("No players found.", Popup());

				// The reply is a success flag and then the uid. Uid 11 leaves sFriendMap and its
				// row, and uid 10 stays.
				Send(RPC_Player_Enum.RPC_Player_CB_DeleteFriend, p => { p.Write(true); p.Write(11u); });
				Assert.Equal("The friend was removed.", Popup());
				Assert.Equal(new List<uint> { 10 }, new List<uint>(Main.gPlayer.sFriendMap.Keys));
				Assert.Single(Rows(scene.ui.panelFriendList.gridFriends.transform));
			}
		}

		[Fact]
		public void FriendRepliesPickTheirTextByCode()
		{
			using (TestScene scene = new TestScene())
			{
				// Each array is indexed by result code. For requests, codes 0 and 3 both succeed
				// and codes 1 and 2 quote their code. For accepts, codes 0 and 4 succeed and codes
				// 1 to 3 each have their own text.
				string[] request = { "Friend request sent.", "The friend request could not be sent (error 1).", "The friend request could not be sent (error 2).", "Friend request sent." };
				string[] accept = { "You are now friends.", "Your friend list is full.", "That player is offline.", "You do not have enough points.", "You are now friends." };
				// The loop runs codes 0 to 4, and requests are checked only up to 3 because their
				// array is one shorter.
				for (byte code = 0; code < accept.Length; code++)
				{
					if (code < request.Length)
					{
						Result(RPC_Player_Enum.RPC_Player_CB_SendFriendRequest, code);
						Assert.Equal(request[code], Popup());
					}
					Result(RPC_Player_Enum.RPC_Player_CB_AcceptFriendRequest, code);
					Assert.Equal(accept[code], Popup());
				}
				// A false flag gives the failure popup whatever uid follows.
				Send(RPC_Player_Enum.RPC_Player_CB_DeleteFriend, p => { p.Write(true); p.Write(0u); });
				Assert.Equal("The friend could not be removed.", Popup());
			}
		}

		[Fact]
		public void ChargeShopMergesItsFirstListReplacesLaterOnesAndAnimatesPurchases()
		{
			using (TestScene scene = new TestScene())
			{
				// This entry, held before any list arrives, shows how the first list merges with
				// the map.
				Main.gPlayer.sChargeShopMap.Add(90, new RTPChargeShop());
				ChargeShopList(1, 2);
				Assert.Equal(new List<string> { "box1: 50 gems", "box2: 50 gems" }, Rows(scene.ui.panelMarket.gridProducts.transform));
				// The first list keeps 90 and adds 1 and 2 after it, but only the listed shops get
				// rows.
				Assert.Equal(new List<uint> { 90, 1, 2 }, new List<uint>(Main.gPlayer.sChargeShopMap.Keys));
				ChargeShopList(2);
				Assert.Equal(new List<string> { "box2: 50 gems" }, Rows(scene.ui.panelMarket.gridProducts.transform));
				// A second list replaces the whole map, so 90 and 1 are gone.
				Assert.Equal(new List<uint> { 2 }, new List<uint>(Main.gPlayer.sChargeShopMap.Keys));

				// A successful purchase names the shop in the message panel and animates its
				// reward.
				Buy(RPC_Player_Enum.RPC_Player_CB_BuyItemsInChangeShop, 0, 2, 7, 0);
				Assert.Equal("Bought: box2", scene.ui.panelMessage.labelMessage.text);
				Assert.Equal("Got Gems x1", Animated(scene));
			}
		}

		[Fact]
		public void AClickedProductAsksTheAppStoreAndOnlyAPaidOneIsSentWithItsReceipt()
		{
			using (TestScene scene = new TestScene())
			{
				ChargeShopList(1);
				// With no payment queued, the click ends in the popup and sends nothing.
				Click("chargeShop1");
				Assert.Equal("The purchase was not completed.", Popup());

				// The unpaid click sent nothing, so the paid one is the first packet the server reads.
				AppStoreBilling.PayNext("receipt-1", "USD");
				Click("chargeShop1");
				PacketBuff sent = scene.NextSent();
				Assert.Equal((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_BuyIAP, sent.rpcID);
				// Fields are read in write order: key, IAP type byte, receipt, currency. The type
				// byte is read only to keep the reader aligned and is not checked.
				string key = null, receipt = null, currency = null;
				byte iapType = 9;
				sent.Read(ref key);
				sent.Read(ref iapType);
				sent.Read(ref receipt);
				sent.Read(ref currency);
				Assert.Equal(new[] { "iap", "receipt-1", "USD" }, new[] { key, receipt, currency });
			}
		}

		[Fact]
		public void CopperShopListsCooldownsBuysAndSells()
		{
			using (TestScene scene = new TestScene())
			{
				// One copper shop product with net id 500 and group 1. The fourth uint of the run
				// is the 30 that shows as "30 copper". Three parallel lists follow, item ids,
				// cooldowns and remaining counts, giving "2 left, cooldown 60".
				Send(RPC_Player_Enum.RPC_Player_CB_RequestCopperShopList, p =>
				{
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPCopperShop_Enum.RTPCopperShop_CLASSID);
					p.Write(500u);
					p.Write(TestScene.Mask(1));
					p.Write(5u); p.Write(3002u); p.Write((byte)0); p.Write("icon"); p.Write("Potion");
					p.Write((ushort)0); p.Write((ushort)0); p.Write("desc");
					p.Write(0u); p.Write(0u); p.Write(0u); p.Write(30u); p.Write(3u); p.Write(1u); p.Write(10u);
					p.Write(new List<uint> { 3002 });
					p.Write(new List<uint> { 60 });
					p.Write(new List<uint> { 2 });
				});
				Assert.Equal(new List<string> { "Potion: 30 copper, 2 left, cooldown 60" }, Rows(scene.ui.panelCopperShop.gridProducts.transform));

				// Reward type 2 with item 3002 animates as "Got Stamina Potion x1".
				Buy(RPC_Player_Enum.RPC_Player_CB_BuyItemsInCopperShop, 0, 5, 2, 3002);
				Assert.Equal("Bought: Potion", scene.ui.panelMessage.labelMessage.text);
				Assert.Equal("Got Stamina Potion x1", Animated(scene));

				// After a sale the panel shows the account's cMoney and the stack of item 3004.
				// The 7 potions of item 3002 appear in neither label.
				Main.gPlayer.gAccount = new RTPAccount { cMoney = 300 };
				RTPStackItem stamps = new RTPStackItem { stackItem_id = 3004, stack = 4 };
				stamps.ReloadData();
				Main.gPlayer.sStackItemMap.Add(1, stamps);
				RTPStackItem potions = new RTPStackItem { stackItem_id = 3002, stack = 7 };
				potions.ReloadData();
				Main.gPlayer.sStackItemMap.Add(2, potions);
				Result(RPC_Player_Enum.RPC_Player_CB_SellItemsInCopperShop, 0);
				Assert.Equal("Sold.", Popup());
				Assert.Equal("300", scene.ui.panelCopperShop.labelCopperCoin.text);
				Assert.Equal("4", scene.ui.panelCopperShop.labelStamp.text);
			}
		}

		[Fact]
		public void ShopFailuresAppendTheirCodeToTheKey()
		{
			using (TestScene scene = new TestScene())
			{
				// Each failure text carries the result code: 3 for the charge shop, 2 for the
				// copper shop and 4 for a sale.
				Buy(RPC_Player_Enum.RPC_Player_CB_BuyItemsInChangeShop, 3, 1, 7, 0);
				Assert.Equal("The purchase failed (error 3).", Popup());
				Buy(RPC_Player_Enum.RPC_Player_CB_BuyItemsInCopperShop, 2, 1, 7, 0);
				Assert.Equal("The copper shop purchase failed (error 2).", Popup());
				Result(RPC_Player_Enum.RPC_Player_CB_SellItemsInCopperShop, 4);
				Assert.Equal("The sale failed (error 4).", Popup());
			}
		}

		[Fact]
		public void TeamsSyncSetAsMainTeamAndEnableDefendTeam()
		{
			using (TestScene scene = new TestScene())
			{
				// The account, net id 600, is sent with only group 22, a byte of 0. The UP_STATE
				// below must use the same net id to reach it.
				Send(RPC_Player_Enum.RPC_Player_CB_SynAccount, p =>
				{
					p.Write((ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID);
					p.Write(600u);
					p.Write(TestScene.Mask(22));
					p.Write((byte)0);
				});
				// Two formations with net ids 701 and 702. Groups 1 to 3 hold 1, the team number,
				// the formation (10 + team) and five slots, the first holding partner 1000 + team.
				Send(RPC_Player_Enum.RPC_Player_CB_SynTeamFormationGrp, p =>
				{
					p.Write((ushort)2);
					for (byte team = 1; team <= 2; team++)
					{
						p.Write((ushort)RPC_RTPTeamFormation_Enum.RTPTeamFormation_CLASSID);
						p.Write(700u + team);
						p.Write(TestScene.Mask(1, 2, 3));
						p.Write(1u); p.Write(team); p.Write(10u + team);
						p.Write(1000u + team); p.Write(0u); p.Write(0u); p.Write(0u); p.Write(0u);
					}
				});
				Assert.Equal(new List<string> { "Team 1: formation 11", "Team 2: formation 12" }, Rows(scene.ui.panelMainPartner.gridTeams.transform));

				// Team rows are named "team" plus the team number.
				Click("team2");
				Assert.Equal("Slot 1: partner 1002", Rows(scene.ui.panelFormation.gridSlots.transform)[0]);
				// Code 2 only gives the failure popup. Code 0 sets the main-team label and shows
				// the success popup.
				Result(RPC_Player_Enum.RPC_Player_CB_ChangeTeamAsMainTeam, 2);
				Assert.Equal("The team could not be made your main team (error 2).", Popup());
				Result(RPC_Player_Enum.RPC_Player_CB_ChangeTeamAsMainTeam, 0);
				Assert.Equal("Team 2 is your main team.", scene.ui.panelFormation.labelMainTeam.text);
				Assert.Equal("The team is now your main team.", Popup());

				// A failed reply changes nothing. The defence label changes only when group 22 of
				// the account arrives with 1.
				Result(RPC_Player_Enum.RPC_Player_CB_SetEnableDefendTeam, 1);
				Assert.Equal("The defence team could not be set.", Popup());
				TestScene.Receive((ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE, p =>
				{
					p.Write(600u);
					p.Write(TestScene.Mask(22));
					p.Write((byte)1);
				});
				Assert.Equal("Defence team: on", scene.ui.panelMainPartner.labelDefendTeam.text);
			}
		}
	}
}
