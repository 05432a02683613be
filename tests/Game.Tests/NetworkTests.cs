/*
 * Checks PacketBuff's wire format and NetObject decoding, then a few Player handlers built on
 * them. RoundTrip writes the header, the body and then the size, and rebuilds a buffer from the
 * bytes, so each test reads exactly what a receiver would. Net objects travel as class id, net id,
 * mask, then the masked groups' fields in group order. Reading an object registers it by net id,
 * so a later UP_STATE packet carrying a net id, mask and fields finds that object and updates it
 * in place.
 */
using System.Collections.Generic;
using Dradenia.Network;
using RPGNetwork.Pt;
using Xunit;

namespace Game.Tests
{
	public class NetworkTests
	{
		/// <summary>
		/// Any registered id would do. This one only fills the header.
		/// </summary>
		private const ushort AnyId = (ushort)RPC_MessageService_Enum.RPC_MessageService_CB_LoginResult;

		/// <summary>
		/// The packet as the other side receives it, after write(packetBuff) under rpcID's header.
		/// </summary>
		private static PacketBuff RoundTrip(ushort rpcID, System.Action<PacketBuff> write)
		{
			// The header must be written before the body, and WritePackSize after it, because the
			// size counts every byte of the packet.
			PacketBuff packetBuff = PacketBuff.CreateInstance();
			packetBuff.WritePackHeader(rpcID);
			write(packetBuff);
			packetBuff.WritePackSize();
			return PacketBuff.FromBytes(packetBuff.ToArray());
		}

		[Fact]
		public void NumbersAndTheHeaderReadBackAsWritten()
		{
			using (new TestScene())
			{
				PacketBuff packetBuff = PacketBuff.CreateInstance();
				packetBuff.WritePackHeader(AnyId);
				packetBuff.Write((byte)200);
				packetBuff.Write(true);
				packetBuff.Write((ushort)65535);
				packetBuff.Write(4000000000u);
				packetBuff.Write(18000000000000000000ul);
				packetBuff.Write(-123456);
				packetBuff.Write(-1.5f);
				packetBuff.WritePackSize();
				byte[] bytes = packetBuff.ToArray();

				// Size, rpc id and the id's code (CB_LoginResult's), little-endian.
				Assert.Equal(PacketBuff.HEADER_SIZE + 1 + 1 + 2 + 4 + 8 + 4 + 4, bytes.Length);
				Assert.Equal((uint)bytes.Length, System.BitConverter.ToUInt32(bytes, 0));
				PacketBuff read = PacketBuff.FromBytes(bytes);
				Assert.Equal(AnyId, read.rpcID);
				Assert.Equal(1613650165u, read.secret);

				byte b = 0; bool flag = false; ushort us = 0; uint ui = 0; ulong ul = 0; int i = 0; float f = 0;
				read.Read(ref b); read.Read(ref flag); read.Read(ref us); read.Read(ref ui);
				read.Read(ref ul); read.Read(ref i); read.Read(ref f);
				Assert.Equal((byte)200, b);
				Assert.True(flag);
				Assert.Equal((ushort)65535, us);
				Assert.Equal(4000000000u, ui);
				Assert.Equal(18000000000000000000ul, ul);
				Assert.Equal(-123456, i);
				Assert.Equal(-1.5f, f);
				// Reading past the end throws rather than returning zero.
				Assert.Throws<System.IndexOutOfRangeException>(() => read.Read(ref b));
			}
		}

		[Fact]
		public void StringsReadBackAsWrittenNonAsciiAndEmptyToo()
		{
			using (new TestScene())
			{
				PacketBuff read = RoundTrip(AnyId, p =>
				{
					p.Write("Grüße, 勇者");
					p.Write(string.Empty);
					// A null string goes out like an empty one and reads back as string.Empty.
					p.Write((string)null);
				});
				string a = null, b = null, c = null;
				read.Read(ref a);
				read.Read(ref b);
				read.Read(ref c);
				Assert.Equal("Grüße, 勇者", a);
				Assert.Equal(string.Empty, b);
				Assert.Equal(string.Empty, c);
			}
		}

		[Fact]
		public void ListsReadBackAsWrittenEmptyOnesToo()
		{
			using (new TestScene())
			{
				PacketBuff read = RoundTrip(AnyId, p =>
				{
					p.Write(new List<string> { "a", "", "ü" });
					p.Write(new List<ushort> { 4, 65535 });
					p.Write(new List<uint> { 1, 2, 4000000000 });
					// Empty lists read back as empty lists, not null.
					p.Write(new List<string>());
					p.Write(new List<ushort>());
					p.Write(new List<uint>());
				});
				List<string> strings = null, noStrings = null;
				List<ushort> ushorts = null, noUshorts = null;
				List<uint> uints = null, noUints = null;
				read.Read(ref strings); read.Read(ref ushorts); read.Read(ref uints);
				read.Read(ref noStrings); read.Read(ref noUshorts); read.Read(ref noUints);
				Assert.Equal(new List<string> { "a", "", "ü" }, strings);
				Assert.Equal(new List<ushort> { 4, 65535 }, ushorts);
				Assert.Equal(new List<uint> { 1, 2, 4000000000 }, uints);
				Assert.Empty(noStrings);
				Assert.Empty(noUshorts);
				Assert.Empty(noUints);
			}
		}

		[Fact]
		public void ObjectReadsIntoItsClassOnlyItsMaskedGroupsAndIsFoundByNetId()
		{
			using (new TestScene())
			{
				// Partner 900: partner_id (group 2) and LV (group 3), no UID (group 1).
				PacketBuff read = RoundTrip(AnyId, p =>
				{
					p.Write((ushort)RPC_RTPPartner_Enum.RTPPartner_CLASSID);
					p.Write(900u);
					p.Write(TestScene.Mask(2, 3));
					p.Write(1002u);
					p.Write((ushort)12);
					// This value after the object checks that the reader stops right after group
					// 3's fields.
					p.Write(77u);
				});
				ushort classId = 0;
				read.Read(ref classId);
				// CreateObject picks the class from the id, and Read then fills the object's
				// masked groups.
				NetObject obj = NetObject.CreateObject(classId);
				read.Read(ref obj);
				uint after = 0;
				read.Read(ref after);

				RTPPartner partner = Assert.IsType<RTPPartner>(obj);
				Assert.Equal(0u, partner.UID);
				Assert.Equal(1002u, partner.partner_id);
				Assert.Equal((ushort)12, partner.LV);
				Assert.Equal(77u, after);
				Assert.Same(partner, NetObject.Find(900));
			}
		}

		[Fact]
		public void GroupReadsEachChildAsItsOwnClass()
		{
			using (new TestScene())
			{
				PacketBuff read = RoundTrip(AnyId, p =>
				{
					// A group is a ushort count, then each child with its own class id, so one
					// group can mix classes. The stack item's groups 2 and 4 carry 3002 and then
					// 5.
					p.Write((ushort)2);
					p.Write((ushort)RPC_RTPMail_Enum.RTPMail_CLASSID);
					p.Write(901u);
					p.Write(TestScene.Mask(1));
					p.Write(31u);
					p.Write((ushort)RPC_StackItem_Enum.StackItem_CLASSID);
					p.Write(902u);
					p.Write(TestScene.Mask(2, 4));
					p.Write(3002u);
					p.Write(5u);
				});
				NetGroup group = null;
				read.Read(ref group);

				Assert.Equal(2, group.GetCount());
				Assert.Equal(31u, Assert.IsType<RTPMail>(group.GetChild(0)).mailId);
				RTPStackItem stack = Assert.IsType<RTPStackItem>(group.GetChild(1));
				Assert.Equal(3002u, stack.stackItem_id);
				Assert.Equal(5u, stack.stack);
			}
		}

		[Fact]
		public void ClassIdZeroIsNoObjectAndAnUnknownChildClassDropsItsPacket()
		{
			using (TestScene scene = new TestScene())
			{
				// Class id 0 creates no object.
				Assert.Null(NetObject.CreateObject(0));
				// A battle whose one turn is of class 30400, which no class is registered for.
				Assert.Throws<System.IO.InvalidDataException>(() => TestScene.Receive((ushort)RPC_Player_Enum.RPC_Player_CB_BattleResult, p =>
				{
					p.Write((ushort)0);
					p.Write((ushort)1);
					p.Write((ushort)RPC_BattleTurn_Enum.BattleTurn_CLASSID);
					p.Write(920u);
					p.Write(TestScene.Mask(1));
					p.Write(7u);
					p.Write((byte)1);
					p.Write("Bandit");
					p.Write((ushort)0);
					p.Write(3u);
					p.Write("Wolves");
					foreach (uint v in new uint[] { 0, 0, 1, 2 }) p.Write(v);
				}));
				Assert.Empty(scene.ui.battleScene.waveList);
				Assert.False(scene.ui.needShowBattle);
			}
		}

		[Fact]
		public void AccountUpStateChangesOnlyItsMaskedGroupsAndRunsTheirHooks()
		{
			using (TestScene scene = new TestScene())
			{
				// exp (group 5), nextLVexp (6) and money (7).
				TestScene.Receive((ushort)RPC_Player_Enum.RPC_Player_CB_SynAccount, p =>
				{
					p.Write((ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID);
					p.Write(910u);
					p.Write(TestScene.Mask(5, 6, 7));
					p.Write(250u);
					p.Write(1000u);
					p.Write(1200u);
				});
				RTPAccount account = Main.gPlayer.gAccount;
				PanelUpperInfo upper = scene.ui.panelUpperInfo;
				Assert.Equal(1200u, account.money);

				// This update carries only group 7, so money and its label change while exp and
				// nextLVexp keep their synced values.
				TestScene.Receive((ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE, p =>
				{
					p.Write(910u);
					p.Write(TestScene.Mask(7));
					p.Write(999u);
				});
				Assert.Equal(999u, account.money);
				Assert.Equal("999", upper.moneyLabel.text);
				Assert.Equal(250u, account.exp);
				Assert.Equal(1000u, account.nextLVexp);
				Assert.Equal("250/1000", upper.expLabel.text);

				// No object has net id 911: the update is dropped.
				TestScene.Receive((ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE, p =>
				{
					p.Write(911u);
					p.Write(TestScene.Mask(7));
					p.Write(5u);
				});
				Assert.Equal(999u, account.money);
				Assert.Equal("999", upper.moneyLabel.text);
			}
		}

		[Fact]
		public void MailGroupFillsTheMailList()
		{
			using (new TestScene())
			{
				TestScene.Receive((ushort)RPC_Player_Enum.RPC_Player_CB_SynMailGrp, p =>
				{
					p.Write((ushort)2);
					foreach (uint mailId in new uint[] { 41, 42 })
					{
						p.Write((ushort)RPC_RTPMail_Enum.RTPMail_CLASSID);
						p.Write(mailId + 900);
						p.Write(TestScene.Mask(1));
						p.Write(mailId);
					}
					p.Write(true);
				});

				// Mails are keyed by mailId, in the order received.
				Assert.Equal(new uint[] { 41, 42 }, Main.gPlayer.sMailList.Keys);
			}
		}

		[Fact]
		public void CardDeleteRemovesHeldIdsAndSkipsIdsNotHeld()
		{
			using (new TestScene())
			{
				// Held as a sync leaves them, with their table rows.
				foreach (uint uid in new uint[] { 501, 502 })
				{
					RTPPartner partner = new RTPPartner { UID = uid, partner_id = 1001 };
					partner.ReloadPartnerCard();
					Main.gPlayer.sPartnerMap[uid] = partner;
				}
				RTPItem item = new RTPItem { UID = 601, item_id = 2001 };
				item.ReloadData();
				Main.gPlayer.sItemMap[601] = item;

				// The first list removes partner 501 and skips 999, which is not held. The second
				// list names 998, so item 601 stays.
				TestScene.Receive((ushort)RPC_Player_Enum.RPC_Player_CB_SynCardDeleteGrp, p =>
				{
					p.Write(new List<uint> { 501, 999 });
					p.Write(new List<uint> { 998 });
				});

				Assert.Equal(new uint[] { 502 }, Main.gPlayer.sPartnerMap.Keys);
				Assert.Equal(new uint[] { 601 }, Main.gPlayer.sItemMap.Keys);
			}
		}

		[Fact]
		public void RankingRequestGoesOutWithItsIdAndValues()
		{
			using (TestScene scene = new TestScene())
			{
				// The request is a type byte followed by a uint, read back here in that order.
				Main.gPlayer.GetRankingList(3, 1);

				PacketBuff sent = scene.NextSent();
				Assert.Equal((ushort)RPC_Player_Enum.RPC_Player_GetRankingList, sent.rpcID);
				byte type = 0;
				uint rank = 0;
				sent.Read(ref type);
				sent.Read(ref rank);
				Assert.Equal((byte)3, type);
				Assert.Equal(1u, rank);
			}
		}
	}
}
