/*
 * Drives the client's start-up, ranking and card-upgrade handlers by handing them server packets
 * through TestScene.Receive, then checks the UI, the static globals and the packets the client
 * writes back, which scene.NextSent reads off the listener. The private helpers build reply
 * payloads in the field order the handlers read them. Each test runs inside a TestScene whose
 * Dispose closes the socket and listener and deletes the prefs file. Tests that set static flags
 * such as Main.sociallogin or Main.StartLogin clear them in finally blocks so the next test starts
 * from the defaults.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Dradenia.Network;
using RPGNetwork.Pt;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Expected messages come from the loaded string table rather than literals, so the tests
		/// follow whatever text each key holds.
		/// </summary>
		private static string Text(string key)
		{
			return Main.gGlobal.gCSVManager.m_stringTableData.Get(key);
		}

		/// <summary>
		/// The whole payload is the result value written as a ushort.
		/// </summary>
		private static void LoginResult(MessageService.LoginResultEnum result)
		{
			TestScene.Receive((ushort)RPC_MessageService_Enum.RPC_MessageService_CB_LoginResult, p => p.Write((ushort)result));
		}

		/// <summary>
		/// Around the result byte go a fixed uint and a trailing zero byte; the tests vary only the
		/// result.
		/// </summary>
		private static void CreateAccountResult(CommonEnum.CreateAccountResultEnum result)
		{
			TestScene.Receive((ushort)RPC_MessageService_Enum.RPC_MessageService_CB_CreateAccountResult, p =>
			{
				p.Write(42u);
				p.Write((byte)result);
				p.Write((byte)0);
			});
		}

		/// <summary>
		/// Each call reads the next string field and advances the packet's read position, so
		/// repeated calls return the fields in order.
		/// </summary>
		private static string ReadString(PacketBuff packet)
		{
			string value = null;
			packet.Read(ref value);
			return value;
		}

		[Fact]
		public void LoginResultBranches()
		{
			using (TestScene scene = new TestScene())
			{
				UIManager ui = Main.gUIManager;
				Main.gGlobal.m_LoginName = "fbuser";
				Main.gGlobal.m_Password = "token";

				// Each failure hides the waiting panel and says why.
				var failures = new[]
				{
					Tuple.Create(MessageService.LoginResultEnum.LOGIN_FAILED_WRONG_PASSWORD, "MSG_CHAR_LOGIN_FAIL"),
					Tuple.Create(MessageService.LoginResultEnum.LOGIN_FAILED_ACC_NOT_EXISTS, "MSG_CHAR_LOGIN_FAIL"),
					Tuple.Create(MessageService.LoginResultEnum.LOGIN_SUCCESSED_NEED_KICK, "MSG_CHAR_LOGIN_KICK"),
					Tuple.Create(MessageService.LoginResultEnum.LOGIN_FAILED_BANNED, "MSG_LOGIN_ACCOUNT_BANNED"),
				};
				foreach (var failure in failures)
				{
					// Clearing the label first stops an assertion from passing on the previous
					// iteration's message.
					ui.panelPopUpBox.labelMessage.text = string.Empty;
					// The panel is shown again each time so that the handler's hiding of it can be
					// observed.
					Main.ShowWaitingPanel(5, string.Empty);
					LoginResult(failure.Item1);
					Assert.False(ui.panelWait.gameObject.activeSelf);
					Assert.Equal(Text(failure.Item2), ui.panelPopUpBox.labelMessage.text);
				}

				// Success leaves the waiting panel up until the player arrives.
				Main.ShowWaitingPanel(5, string.Empty);
				LoginResult(MessageService.LoginResultEnum.LOGIN_SUCCESSED);
				Assert.True(Player.hadLoginSuccess);
				Assert.True(ui.panelWait.gameObject.activeSelf);

				// A social login with no account registers one instead of failing.
				ui.panelPopUpBox.labelMessage.text = string.Empty;
				Main.HideWaitingPanel();
				// The static flag is restored in finally so it cannot leak into the rest of the
				// test or into other tests if the handler throws.
				Main.sociallogin = 1;
				try
				{
					LoginResult(MessageService.LoginResultEnum.LOGIN_FAILED_ACC_NOT_EXISTS);
				}
				finally
				{
					Main.sociallogin = 0;
				}
				Assert.Equal(string.Empty, ui.panelPopUpBox.labelMessage.text);
				Assert.True(ui.panelWait.gameObject.activeSelf);
				// The register packet holds the login name, the password, the login name again,
				// and then two bytes.
				PacketBuff register = scene.NextSent();
				Assert.Equal((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_RegisterAccount, register.rpcID);
				Assert.Equal("fbuser", ReadString(register));
				Assert.Equal("token", ReadString(register));
				Assert.Equal("fbuser", ReadString(register));
				// gangster is read only to step past its byte; its initial 9 is overwritten and
				// never checked.
				byte gangster = 9, acctType = 0;
				register.Read(ref gangster);
				register.Read(ref acctType);
				Assert.Equal(1, acctType);

				// An old session reconnects (here to a second listener) and the next frame resumes it.
				TcpListener second = new TcpListener(IPAddress.Loopback, 0);
				second.Start();
				try
				{
					// Port 0 lets the OS pick a free port, which is read back so the reconnect
					// goes to this listener and not to the scene's own.
					Main.gGlobal.Port = ((IPEndPoint)second.LocalEndpoint).Port;
					LoginResult(MessageService.LoginResultEnum.LOGIN_OLD_SESSION);
					// The handler only raises NeedToLogin; the next frame performs the reconnect
					// and clears it.
					Assert.True(Main.gGlobal.gSocketTCP.NeedToLogin);
					EngineLoop.RunFrame();
					Assert.False(Main.gGlobal.gSocketTCP.NeedToLogin);
					using (TcpClient client = second.AcceptTcpClient())
					{
						// The timeout makes a missing packet fail the test instead of hanging it,
						// and data[..size] trims the buffer to the bytes one read returned.
						client.ReceiveTimeout = 5000;
						byte[] data = new byte[256];
						int size = client.GetStream().Read(data, 0, data.Length);
						PacketBuff reconnect = PacketBuff.FromBytes(data[..size]);
						Assert.Equal((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_Reconnect, reconnect.rpcID);
						Assert.Equal("fbuser", ReadString(reconnect));
						Assert.Equal("token", ReadString(reconnect));
					}
				}
				finally
				{
					// Stopping in finally releases the port even when an assertion above fails.
					second.Stop();
				}

				// The server's logout notice.
				TestScene.Receive((ushort)RPC_MessageService_Enum.RPC_MessageService_CB_Logout, p => p.Write(true));
				Assert.Equal(Text("MSG_RELOGIN_KICK"), ui.panelPopUpBox.labelMessage.text);
				Assert.Equal((int)PopupMessageReason.SAME_ACCOUNT_LOGIN, ui.panelPopUpBox.reason);
			}
		}

		[Fact]
		public void SynPlayerReplacesThePlayerKeepingItsMaps()
		{
			using (new TestScene())
			{
				Player before = Main.gPlayer;
				RTPAccount account = new RTPAccount();
				before.gAccount = account;
				before.sPartnerMap[7] = new RTPPartner();
				Main.ShowWaitingPanel(5, string.Empty);
				// Unix seconds one hour past now. With a 3600-second offset the difference should
				// be about 60 minutes, and the 59–61 range allows for rounding to whole seconds
				// and for time spent in the test.
				uint serverTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;

				// Payload is a Player net object: class ID, net ID 900, an update mask of 0 so no
				// field groups are flagged, then the server time.
				TestScene.Receive((ushort)RPC_MessageService_Enum.RPC_MessageService_CB_SynPlayer, p =>
				{
					p.Write((ushort)RPC_Player_Enum.Player_CLASSID);
					p.Write(900u);
					p.Write(0UL);
					p.Write(serverTime);
				});

				// The player object is replaced, but the account and the partner map are carried
				// over by reference, not copied.
				Assert.NotSame(before, Main.gPlayer);
				Assert.Same(account, Main.gPlayer.gAccount);
				Assert.Same(before.sPartnerMap, Main.gPlayer.sPartnerMap);
				Assert.False(Main.gUIManager.panelWait.gameObject.activeSelf);
				// TestScene creates LoginUIRoot; after the sync it is gone and MainMenu exists.
				Assert.Null(GameObject.Find("LoginUIRoot"));
				Assert.NotNull(GameObject.Find("MainMenu"));
				// The clock now runs an hour ahead, as the server's does.
				Assert.InRange((Main.CurrentDateTime() - DateTime.Now).TotalMinutes, 59, 61);
			}
		}

		[Fact]
		public void CreateAccountResultSavesCredentialsAndLogsIn()
		{
			using (TestScene scene = new TestScene())
			{
				UIManager ui = Main.gUIManager;
				Main.gGlobal.m_LoginName = "newbie";
				Main.gGlobal.m_Password = "secret";

				// Failures only say why; no login follows.
				CreateAccountResult(CommonEnum.CreateAccountResultEnum.CREATE_ACCT_NO_INVITER);
				Assert.Equal(Text("MSG_CHAR_NO_INVIRER"), ui.panelPopUpBox.labelMessage.text);
				CreateAccountResult(CommonEnum.CreateAccountResultEnum.CREATE_ACCT_LOGINNAME_ALREADY_EXISTS);
				Assert.Equal(Text("MSG_REGISTER_MESSAGE_3"), ui.panelPopUpBox.labelMessage.text);
				// Neither failure result sets StartLogin.
				Assert.False(Main.StartLogin);

				// Success writes the credentials to PlayerPrefs and sets StartLogin. The next
				// frame consumes the flag and sends AccountLoginReq.
				CreateAccountResult(CommonEnum.CreateAccountResultEnum.CREATE_ACCT_SUCCESS);
				Assert.Equal("newbie", PlayerPrefs.GetString("rtpLogin"));
				Assert.Equal("secret", PlayerPrefs.GetString("rtpPwd"));
				Assert.True(Main.StartLogin);

				EngineLoop.RunFrame();
				Assert.False(Main.StartLogin);
				PacketBuff login = scene.NextSent();
				Assert.Equal((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_AccountLoginReq, login.rpcID);
				// The leading uint is read only to reach the name and password; its value is not
				// checked.
				uint ip = 1;
				login.Read(ref ip);
				Assert.Equal("newbie", ReadString(login));
				Assert.Equal("secret", ReadString(login));

				// Under social login the stored credentials are emptied, and a taken name signs out.
				FacebookControl.instance.isLoggedIn = true;
				Main.sociallogin = 1;
				try
				{
					CreateAccountResult(CommonEnum.CreateAccountResultEnum.CREATE_ACCT_SUCCESS);
					// The "unset" default tells an emptied stored value apart from a key that was
					// never written.
					Assert.Equal(string.Empty, PlayerPrefs.GetString("rtpLogin", "unset"));
					Assert.Equal(string.Empty, PlayerPrefs.GetString("rtpPwd", "unset"));
					Assert.True(FacebookControl.instance.isLoggedIn);
					CreateAccountResult(CommonEnum.CreateAccountResultEnum.CREATE_ACCT_LOGINNAME_ALREADY_EXISTS);
					Assert.False(FacebookControl.instance.isLoggedIn);
				}
				finally
				{
					Main.sociallogin = 0;
					// Both statics are cleared here so neither carries into later tests.
					Main.StartLogin = false;
				}
			}
		}

		/// <summary>
		/// Payload: type, two fixed uints, rank, total, a ushort row count, and then one RTPAccount
		/// net object per name, followed by the guild point. For the names Ann, "" and Bob, the
		/// rows get net IDs 5000–5002, mask groups 3 and 12, and values 100, 200 and 300.
		/// </summary>
		private static void RankingReply(byte type, uint ranking, uint total, uint guildPoint, params string[] names)
		{
			TestScene.Receive((ushort)RPC_Player_Enum.RPC_Player_CB_GetRankingList, p =>
			{
				p.Write(type);
				p.Write(0u);
				p.Write(1700000000u);
				p.Write(ranking);
				p.Write(total);
				p.Write((ushort)names.Length);
				for (int i = 0; i < names.Length; i++)
				{
					p.Write((ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID);
					p.Write(5000u + (uint)i);
					p.Write(TestScene.Mask(3, 12));
					p.Write(names[i]);
					p.Write(100u * (uint)(i + 1));
					p.Write(0u);
				}
				p.Write(guildPoint);
			});
		}

		/// <summary>
		/// The next ranking request the client sent: its type and rank.
		/// </summary>
		private static Tuple<byte, uint> NextRankRequest(TestScene scene)
		{
			// Only the type and rank fields are read. The assertion fails if the client sent any
			// other RPC first.
			PacketBuff request = scene.NextSent();
			Assert.Equal((ushort)RPC_Player_Enum.RPC_Player_GetRankingList, request.rpcID);
			byte type = 0;
			uint rank = 0;
			request.Read(ref type);
			request.Read(ref rank);
			return Tuple.Create(type, rank);
		}

		[Fact]
		public void RankListPagesAndRows()
		{
			using (TestScene scene = new TestScene())
			{
				PanelRankList panel = Main.gUIManager.panelRankList;
				Main.gPlayer.gAccount = new RTPAccount();
				Main.gPlayer.gAccount.nickName = "Me";
				panel.gameObject.SetActive(true);
				// The frame lets the panel react to being activated and send its first request.
				EngineLoop.RunFrame();
				// Opening fetches the first ranking around the player's own rank.
				Assert.Equal(Tuple.Create((byte)1, 0u), NextRankRequest(scene));

				// A reply for another ranking is dropped; the row with no name keeps its rank number.
				RankingReply(2, 1, 9, 0, "Other");
				Assert.Equal(0, panel.gridElements.transform.childCount);
				// Rows are ranked 21, 22 and 23. The unnamed row is skipped, so there are two
				// children. Bob keeps rank 23 and value 300, recordNum still counts all three, and
				// the page label shows rank / total.
				RankingReply(1, 21, 25, 0, "Ann", "", "Bob");
				Assert.Equal(2, panel.gridElements.transform.childCount);
				OneRankingInfo last = panel.gridElements.transform.GetChild(1).GetComponent<OneRankingInfo>();
				Assert.Equal("23", last.labelRank.text);
				Assert.Equal("Bob", last.labelName.text);
				Assert.Equal("300", last.labelValue.text);
				Assert.Equal(3, panel.recordNum);
				Assert.Equal("21 / 25", panel.lblPage.text);

				// Next stops at the last rank, previous at the first.
				panel.GetNextRankList();
				Assert.Equal(Tuple.Create((byte)1, 25u), NextRankRequest(scene));
				panel.GetPerviousRankList();
				Assert.Equal(Tuple.Create((byte)1, 11u), NextRankRequest(scene));
				// This reply moves the current rank to 5 and replaces the earlier rows with its
				// single row.
				RankingReply(1, 5, 25, 0, "Cid");
				Assert.Equal(1, panel.gridElements.transform.childCount);
				panel.GetPerviousRankList();
				Assert.Equal(Tuple.Create((byte)1, 1u), NextRankRequest(scene));
			}
		}

		[Fact]
		public void RankListCyclesAndShowsTheSelfValuePerScoreType()
		{
			using (TestScene scene = new TestScene())
			{
				PanelRankList panel = Main.gUIManager.panelRankList;
				RTPAccount account = new RTPAccount();
				account.renown = 11;
				account.point = 22;
				account.eventRenown = 33;
				account.chainPoint = 44;
				Main.gPlayer.gAccount = account;
				panel.gameObject.SetActive(true);
				EngineLoop.RunFrame();
				NextRankRequest(scene);
				// For ranking type 1 the self value is the account's renown.
				Assert.Equal("11", panel.lblSelfValue.text);

				// Each click on the other-ranking button asks for the next ranking in the table
				// (the guild ranking, type 3, comes last).
				string[] values = { "22", "33", "44" };
				byte[] types = { 2, 4, 5 };
				// A frame must pass after each click before the self-value label shows the new
				// ranking's account field.
				for (int i = 0; i < values.Length; i++)
				{
					panel.btnOtherRanking.gameObject.SendMessage("OnClick");
					Assert.Equal(Tuple.Create(types[i], 0u), NextRankRequest(scene));
					EngineLoop.RunFrame();
					Assert.Equal(values[i], panel.lblSelfValue.text);
				}

				// The guild ranking's own value comes with its reply, not from the account.
				panel.btnOtherRanking.gameObject.SendMessage("OnClick");
				Assert.Equal(Text("MSG_RANKING_PAGE_GUILD_POINT_HEADER"), panel.lblSelfValueHeader.text);
				// The reply echoes the requested type so it is not dropped, has no rows, and
				// carries a guild point of 77.
				RankingReply(NextRankRequest(scene).Item1, 1, 1, 77);
				EngineLoop.RunFrame();
				Assert.Equal("77", panel.lblSelfValue.text);

				// After the last ranking the cycle starts again at the first.
				panel.btnOtherRanking.gameObject.SendMessage("OnClick");
				Assert.Equal(Tuple.Create((byte)1, 0u), NextRankRequest(scene));
				// The header is taken from the first entry of the ranking table.
				Assert.Equal(Main.gGlobal.gCSVManager.m_rtpRankingData.GetRanking(0).ranking_name, panel.lblRankTypeHeader.text);
				EngineLoop.RunFrame();
				Assert.Equal("11", panel.lblSelfValue.text);
			}
		}

		/// <summary>
		/// Writes two UpgradeInfo objects, net IDs 800 and 801, each flagging groups 1–4. The
		/// ushort field is netID−797, which gives 3 and then 4. The experience list and flag follow
		/// only when withExpList is set.
		/// </summary>
		private static void UpgradeResult(RPC_Player_Enum rpc, bool withExpList)
		{
			TestScene.Receive((ushort)rpc, p =>
			{
				for (uint netID = 800; netID < 802; netID++)
				{
					p.Write((ushort)RPC_UpgradeInfo_Enum.UpgradeInfo_CLASSID);
					p.Write(netID);
					p.Write(TestScene.Mask(1, 2, 3, 4));
					// From Aldric (1001) to Mirela (1003), whose first two skills differ.
					p.Write(netID == 800 ? 1001u : 1003u);
					p.Write((ushort)(netID - 797));
					p.Write(10u);
					p.Write(100u);
				}
				if (withExpList)
				{
					p.Write(new List<uint>());
					p.Write(false);
				}
			});
		}

		[Fact]
		public void IntensifyResultClickStates()
		{
			using (new TestScene())
			{
				UIManager ui = Main.gUIManager;
				PanelIntensifyAnim anim = ui.panelIntensifyAnim;
				RTPPartner partner = new RTPPartner();
				partner.partner_id = 1001;
				partner.LV = 4;
				partner.ReloadPartnerCard();
				// The partner is both the picked card and the sacrifice, so the completed state
				// has a sacrifice card to clear.
				ui.panelIntensity.PickCard(partner, null);
				ui.panelIntensity.ChangeSacrificeCard(partner, null);

				// An awake result sets animType 2.
				UpgradeResult(RPC_Player_Enum.RPC_Player_CB_AwakeCard, false);
				Assert.Equal(2, anim.animType);
				Assert.Equal(5, anim.shareScript.rewardID);
				Assert.Equal(partner.partnerCsvInfo.Char_Name, anim.mainCard.labelName.text);
				Assert.False(anim.shareButtonGO.activeSelf);
				// A changed skill is drawn in gold; a row with no skill on either side stays white.
				Assert.Equal(new Color(1f, 212f / 255f, 0f), anim.set3PartnerNewSkills[0].color);
				Assert.Equal(Color.white, anim.set3PartnerNewSkills[2].color);

				// Composite -> info -> waiting, where an awake offers the share button.
				anim.gameObject.SendMessage("OnClick");
				Assert.Equal(2, anim.animState);
				anim.gameObject.SendMessage("OnClick");
				Assert.Equal(3, anim.animState);
				Assert.True(anim.shareButtonGO.activeSelf);
				Assert.True(anim.tabContinueGO.activeSelf);

				// Waiting -> completed: the intensify page takes over, once.
				anim.gameObject.SendMessage("OnClick");
				Assert.Equal(5, anim.animState);
				Assert.False(ui.panelIntensifyAnimGO.activeSelf);
				Assert.Null(ui.panelIntensity.sacrificeCard.partnerInfo);
				ui.panelIntensity.ChangeSacrificeCard(partner, null);
				ui.panelIntensifyAnimGO.SetActive(true);
				anim.gameObject.SendMessage("OnClick");
				Assert.NotNull(ui.panelIntensity.sacrificeCard.partnerInfo);

				// The next result starts over; a level up never offers the share button.
				UpgradeResult(RPC_Player_Enum.RPC_Player_CB_UpgradeCardResult, true);
				Assert.Equal(0, anim.animType);
				anim.gameObject.SendMessage("OnClick");
				anim.gameObject.SendMessage("OnClick");
				Assert.Equal(3, anim.animState);
				Assert.False(anim.shareButtonGO.activeSelf);
				Assert.True(anim.tabContinueGO.activeSelf);
			}
		}
	}
}
