/*
 * Checks how broadcast messages fill Main.gGlobal's two queues, one looping and one shown once,
 * and how the scrolling label draws from them. ReceiveMessages writes two parallel lists, the
 * texts and then their types, which the handler pairs by index.
 */
using System.Collections.Generic;
using Dradenia.Network;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MessageServiceTests
	{
		private static void ReceiveMessages(List<string> text, List<ushort> types)
		{
			TestScene.Receive((ushort)RPC_MessageService_Enum.RPC_MessageService_CB_ReciveMessage, p =>
			{
				p.Write(text);
				p.Write(types);
			});
		}

		[Fact]
		public void BroadcastTypesFillTheLoopAndOneShotQueues()
		{
			using (new TestScene())
			{
				// These seeded entries show that type 0 replaces both queues rather than appending
				// to them.
				Main.gGlobal.horseLightMsgList.Add("old");
				Main.gGlobal.horseLightMsgListLoop.Add("old loop");

				// Type 1 appends to the loop queue, type 0 then replaces both queues, type 2 goes
				// to the one-shot queue.
				ReceiveMessages(new List<string> { "a", "b", "c" }, new List<ushort> { 1, 0, 2 });

				Assert.Equal(new List<string> { "b" }, Main.gGlobal.horseLightMsgListLoop);
				Assert.Equal(new List<string> { "c" }, Main.gGlobal.horseLightMsgList);

				// Type 5 lands in the one-shot queue just as type 2 does.
				ReceiveMessages(new List<string> { "d", "e" }, new List<ushort> { 1, 5 });
				Assert.Equal(new List<string> { "b", "d" }, Main.gGlobal.horseLightMsgListLoop);
				Assert.Equal(new List<string> { "c", "e" }, Main.gGlobal.horseLightMsgList);
			}
		}

		[Fact]
		public void TheMessageLineShowsOneShotBroadcastsOnceThenStepsThroughTheLoop()
		{
			using (TestScene scene = new TestScene())
			{
				ReceiveMessages(new List<string> { "loop a", "once", "loop b" }, new List<ushort> { 1, 2, 1 });
				List<string> shown = new List<string>();
				// Each 3-second frame advances the label by one message. The one-shot text is
				// shown first and removed, then the loop wraps back to "loop a".
				for (int i = 0; i < 4; i++)
				{
					EngineLoop.RunFrame(3f);
					shown.Add(scene.ui.labelHorseLight.text);
				}
				Assert.Equal(new List<string> { "once", "loop a", "loop b", "loop a" }, shown);
				Assert.Empty(Main.gGlobal.horseLightMsgList);
			}
		}

		[Fact]
		public void UnequalListsAreDropped()
		{
			using (new TestScene())
			{
				// Two texts with one type queue nothing, not even the first pair.
				ReceiveMessages(new List<string> { "a", "b" }, new List<ushort> { 0 });

				Assert.Empty(Main.gGlobal.horseLightMsgListLoop);
				Assert.Empty(Main.gGlobal.horseLightMsgList);
			}
		}
	}
}
