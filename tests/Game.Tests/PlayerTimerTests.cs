using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayerTimerTests
	{
		[Fact]
		public void TimersCountDownInWholeSecondsAndStopAtZero()
		{
			using (new TestScene())
			{
				RTPAccount account = new RTPAccount();
				account.nextFoodRecovery = 3;
				account.maxCommandRecovery = 1;
				account.LV = 4;
				Main.gPlayer.gAccount = account;

				// The first frame only records the time; each later frame adds half a second.
				EngineLoop.RunFrame(0.5f);
				EngineLoop.RunFrame(0.5f);
				EngineLoop.RunFrame(0.5f);
				// Exactly one second is not more than one: the tick waits.
				Assert.Equal(3u, account.nextFoodRecovery);

				EngineLoop.RunFrame(0.5f);
				// 1.5 s: one whole second is taken off and the half is carried.
				Assert.Equal(2u, account.nextFoodRecovery);
				Assert.Equal(0u, account.maxCommandRecovery);

				EngineLoop.RunFrame(0.5f);
				Assert.Equal(2u, account.nextFoodRecovery);
				EngineLoop.RunFrame(0.5f);
				Assert.Equal(1u, account.nextFoodRecovery);

				for (int i = 0; i < 6; i++)
				{
					EngineLoop.RunFrame(0.5f);
				}
				// Pinned at 0, not wrapped round.
				Assert.Equal(0u, account.nextFoodRecovery);
				Assert.Equal(0u, account.maxCommandRecovery);
			}
		}
	}
}
