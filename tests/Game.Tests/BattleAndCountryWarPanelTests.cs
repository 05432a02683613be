/*
 * Drives the battle scene and the boss, dungeon and country war panels. Each test writes server
 * replies field by field and passes them to Player's handlers through the shared TestScene
 * helpers. It then reads back the labels, list rows, popups and Player maps those handlers leave.
 * Small writers such as Units, Enemy, ChainBattle, Reserve, City and Status each lay out one
 * object: its class id, a per-object id, a field mask from TestScene.Mask, and then that object's
 * values in a fixed order. Each test opens its own TestScene in a using block and drives it only
 * through Send, Receive and direct field sets.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dradenia.Network;
using RPGNetwork.Pt;
using UnityEngine;
using Xunit;
using static Game.Tests.TestScene;
using P = RPGNetwork.Pt.RPC_Player_Enum;

namespace Game.Tests
{
	/// <summary>
	/// The battle scene, the boss, dungeon and country war panels, fed through Player's handlers as
	/// the server would feed them.
	/// </summary>
	public class BattleAndCountryWarPanelTests
	{
		/// <summary>
		/// One unit per partner, at positions 1, 2, ... with ARMS 100/120.
		/// </summary>
		private static void Units(PacketBuff p, params uint[] partnerIDs)
		{
			// The unit count goes ahead of the units as a ushort. For partner 1001 at index 0, the
			// partner id and then the position byte i + 1 give the row "Aldric at position 1: ARMS
			// 100/120".
			p.Write((ushort)partnerIDs.Length);
			for (int i = 0; i < partnerIDs.Length; i++)
			{
				p.Write((ushort)RPC_BattleUnit_Enum.BattleUnit_CLASSID);
				// Adding the index to 8000 gives each unit in one packet an id of its own.
				p.Write(8000u + (uint)i);
				p.Write(TestScene.Mask(1));
				p.Write(100u);
				p.Write(120u);
				p.Write(0u);
				p.Write(partnerIDs[i]);
				p.Write((byte)(i + 1));
				p.Write((byte)0);
			}
		}

		/// <summary>
		/// One Aldric unit, no turns, no result object, Sunny (1) on a Mountain (2).
		/// </summary>
		private static void Battle(P id, uint bgID, string target)
		{
			// The same layout serves RPC_Player_CB_BattleResult and
			// RPC_Player_CB_JoinCountryWarBattleResult. The target becomes the "against" name in
			// the first row, and bgID becomes its background.
			Send(id, p =>
			{
				Units(p, 1001);
				// No turns follow the units.
				p.Write((ushort)0);
				p.Write((byte)1);
				p.Write(target);
				p.Write((ushort)0);
				p.Write(bgID);
				p.Write("Wolves");
				// After two zeros come weather 1 and terrain 2, which the first row shows as Sunny
				// and Mountain.
				foreach (uint v in new uint[] { 0, 0, 1, 2 })
				{
					p.Write(v);
				}
			});
		}

		/// <summary>
		/// Writes one wave of a chain battle for battle uid. The wave number and "Goblin " plus
		/// that number form the row's header, with background 2 and no weather or terrain. So
		/// ChainWave(5, 2, ...) reads back as "Wave 2 against Goblin 2: background 2, weather 0,
		/// terrain 0".
		/// </summary>
		private static void ChainWave(uint uid, uint wave, uint partnerID)
		{
			Send(P.RPC_Player_CB_ChainBattleTurnResult, p =>
			{
				p.Write(uid);
				p.Write((byte)3);
				p.Write(wave);
				p.Write("Goblin " + wave);
				p.Write(2u);
				Units(p, partnerID);
				p.Write((ushort)0);
			});
		}

		/// <summary>
		/// Ends chain battle uid. totalWave fills labelTotalWave as "Waves: n", and the trailing
		/// string fills labelTeamName.
		/// </summary>
		private static void ChainResult(uint uid, uint totalWave)
		{
			Send(P.RPC_Player_CB_ChainBattleResult, p =>
			{
				p.Write(uid);
				p.Write(totalWave);
				p.Write((ushort)0);
				p.Write("Cave Goblins");
			});
		}

		[Fact]
		public void BattleResultShowsItsWaveUntilTheSceneIsClosed()
		{
			using (TestScene scene = new TestScene())
			{
				Main.gPlayer.TutorialCompleted = true;
				Battle(P.RPC_Player_CB_BattleResult, 3, "Bandit");

				BattleScene battle = scene.ui.battleScene;
				Assert.Equal(new List<string> { "Wave 0 against Bandit: background 3, weather Sunny, terrain Mountain", "Aldric at position 1: ARMS 100/120" }, Rows(battle.waveList));
				// While the scene is showing, needShowBattle stays set and canShowPopup stays
				// clear.
				Assert.True(scene.ui.needShowBattle);
				Assert.False(scene.ui.canShowPopup);

				// Calling OnClick on the scene hides it and flips both flags back.
				battle.gameObject.SendMessage("OnClick");
				Assert.False(battle.gameObject.activeSelf);
				Assert.False(scene.ui.needShowBattle);
				Assert.True(scene.ui.canShowPopup);
			}
		}

		[Fact]
		public void BackgroundsOutsideOneToEightAreReplacedByOneToSeven()
		{
			using (TestScene scene = new TestScene())
			{
				Main.gPlayer.TutorialCompleted = true;
				// 1 and 8 are shown exactly as given, while 0 and 9 fall outside that range and
				// must come back as something else.
				foreach (uint bgID in new uint[] { 0, 1, 8, 9 })
				{
					// Each id is sent 20 times, so every value put in place of 0 or 9 is checked
					// to lie in 1 to 7, whatever it turns out to be.
					for (int i = 0; i < 20; i++)
					{
						Battle(P.RPC_Player_CB_BattleResult, bgID, "Bandit");
						// The first row is the wave header, and the regex takes the number after
						// "background ".
						uint shown = uint.Parse(Regex.Match(Rows(scene.ui.battleScene.waveList)[0], "background (\\d+)").Groups[1].Value);
						if (bgID == 1 || bgID == 8)
						{
							Assert.Equal(bgID, shown);
						}
						else
						{
							Assert.InRange(shown, 1u, 7u);
						}
					}
				}
			}
		}

		[Fact]
		public void ChainBattleIsShownWaveByWaveWithItsTeam()
		{
			using (TestScene scene = new TestScene())
			{
				ChainWave(5, 1, 1001);
				// Uid 6 arrives after uid 5 has started the collection, so its wave is left out
				// and the result for 5 lists only waves 1 and 2.
				ChainWave(6, 1, 1003);
				ChainWave(5, 2, 1002);
				ChainResult(5, 2);

				BattleScene battle = scene.ui.battleScene;
				Assert.Equal(new List<string> {
					"Wave 1 against Goblin 1: background 2, weather 0, terrain 0", "Aldric at position 1: ARMS 100/120",
					"Wave 2 against Goblin 2: background 2, weather 0, terrain 0", "Aldric at position 1: ARMS 100/120" }, Rows(battle.waveList));
				Assert.Equal("Waves: 2", battle.labelTotalWave.text);
				Assert.Equal("Cave Goblins", battle.labelTeamName.text);
			}
		}

		[Fact]
		public void ChainBattleKeepsTheFirstWavesUidUntilItsResult()
		{
			using (TestScene scene = new TestScene())
			{
				Main.gPlayer.TutorialCompleted = true;
				// Another chain battle's result is dropped and the waves kept.
				ChainWave(5, 1, 1001);
				ChainResult(6, 1);
				// needShowBattle stays false, so the dropped result opens nothing.
				Assert.False(scene.ui.needShowBattle);
				Assert.Equal(5u, Main.gPlayer.battleUID);
				Assert.Single(Main.gPlayer.battleInfos);

				// An ordinary battle result drops the collection, so a new UID is adopted.
				Battle(P.RPC_Player_CB_BattleResult, 1, "Bandit");
				ChainWave(7, 1, 1001);
				// After the ordinary result, the wave for uid 7 starts a new collection, and
				// battleUID takes 7.
				Assert.Equal(7u, Main.gPlayer.battleUID);
				Assert.Single(Main.gPlayer.battleInfos);

				// With no waves collected, a result of any UID is shown.
				ChainResult(7, 1);
				// ChainResult(7, 1) matched the adopted uid and used up its wave, so the result
				// for 9 finds none. Its rows are empty, and its own count, 3, fills the label.
				ChainResult(9, 3);
				Assert.Empty(Rows(scene.ui.battleScene.waveList));
				Assert.Equal("Waves: 3", scene.ui.battleScene.labelTotalWave.text);
			}
		}

		/// <summary>
		/// Writes one random enemy: 6000 plus uid as its object id, then uid, owner account, boss 1
		/// at level 5, current HP out of 100, and the battle state byte last.
		/// </summary>
		private static void Enemy(PacketBuff p, uint uid, uint acctID, byte state, uint curHp)
		{
			p.Write((ushort)RPC_RTPRandomEnemy_Enum.RTPRandomEnemy_CLASSID);
			p.Write(6000u + uid);
			p.Write(TestScene.Mask(1, 2, 3, 4, 5));
			p.Write(uid);
			p.Write(acctID);
			p.Write(1u);
			p.Write((ushort)5);
			p.Write(curHp);
			p.Write(100u);
			p.Write(state);
		}

		/// <summary>
		/// Enemies as (uid, acctID, battleState, curHp) of 100 HP, in Sunny weather on a Mountain.
		/// </summary>
		private static void EnemyList(bool full, params uint[][] enemies)
		{
			// full marks the list as a whole replacement, as EnemyMapsAndTheStrongEnemyCondition
			// checks. The two values after it are weather 1 and terrain 2.
			Send(P.RPC_Player_CB_RandomEnemyList, p =>
			{
				p.Write((ushort)enemies.Length);
				foreach (uint[] e in enemies)
				{
					Enemy(p, e[0], e[1], (byte)e[2], e[3]);
				}
				p.Write(full);
				p.Write(1u);
				p.Write(2u);
			});
		}

		[Fact]
		public void RandomEnemiesListDetailAttackAndHelpers()
		{
			using (TestScene scene = new TestScene())
			{
				// Account uid 7 makes enemies with acctID 7 the player's own.
				Main.gPlayer.gAccount = new RTPAccount();
				Main.gPlayer.gAccount.UID = 7;
				// State 1 lands in processingList and state 2 in completedList, and enemy 2's 0 HP
				// shows as "HP 0/100".
				EnemyList(true, new uint[] { 1, 7, 1, 50 }, new uint[] { 2, 8, 2, 0 });
				Assert.Equal(new List<string> { "Boss 1 level 5: HP 50/100" }, Rows(scene.ui.panelBossList.processingList));
				Assert.Equal(new List<string> { "Boss 1 level 5: HP 0/100" }, Rows(scene.ui.panelBossList.completedList));

				// This partial list holds the player's own state-0 boss at full HP. That raises
				// the strong-enemy popup and opens the detail for uid 3.
				EnemyList(false, new uint[] { 3, 7, 0, 100 });
				Assert.Equal("A strong enemy has appeared: 1, level 5!", Popup());
				PanelBossDetail detail = scene.ui.panelBossDetail;
				Assert.Equal("3", detail.labelUID.text);
				Assert.Equal("Boss 1 level 5: HP 100/100", detail.labelEnemy.text);

				// The detail reply names enemy 3 and carries one hit record: an attacker name, 30
				// damage and a Unix time, which the row shows after "at ".
				Send(P.RPC_Player_CB_GetRandomEnemyDetail, p =>
				{
					p.Write(3u);
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPRandomEnemyRecord_Enum.RTPRandomEnemyRecord_CLASSID);
					p.Write(6100u);
					p.Write(TestScene.Mask(1, 2, 3));
					p.Write("Ann");
					foreach (uint v in new uint[] { 30, 1700000000, 1, 2 })
					{
						p.Write(v);
					}
				});
				Assert.StartsWith("Ann dealt 30 damage at ", Rows(detail.hitList)[0]);
				Assert.Equal("Plains", detail.labelTerrain.text);

				// Reply 3 leaves the detail open, reply 1 closes it.
				Send(P.RPC_Player_CB_DoAttackRandomEnemy, p => { p.Write(3u); p.Write((byte)3); });
				Assert.Equal("The attack could not be made (error 3).", Popup());
				Assert.True(scene.ui.panelBossDetailGO.activeSelf);
				Send(P.RPC_Player_CB_DoAttackRandomEnemy, p => { p.Write(3u); p.Write((byte)1); });
				Assert.Equal("This enemy has already been defeated.", Popup());
				Assert.False(scene.ui.panelBossDetailGO.activeSelf);

				// Four values: three parallel lists of one entry each (helper uid 11, a name, and
				// partner 1003), then 101. The partner shows as Mirela, and 101 fills
				// labelGeneralSkill with "Slash".
				Send(P.RPC_Player_CB_GetHelper, p => { p.Write(new List<uint> { 11 }); p.Write(new List<string> { "Ann" }); p.Write(new List<uint> { 1003 }); p.Write(101u); });
				Assert.Equal(new List<string> { "Ann with Mirela (player 11)" }, Rows(scene.ui.panelBossHelp.helperList));
				Assert.Equal("Slash", scene.ui.panelBossHelp.labelGeneralSkill.text);
			}
		}

		[Fact]
		public void EnemyMapsAndTheStrongEnemyCondition()
		{
			using (TestScene scene = new TestScene())
			{
				Player player = Main.gPlayer;
				player.gAccount = new RTPAccount();
				player.gAccount.UID = 7;

				// Completed enemies are keyed by acctID and leave the processing map by UID.
				EnemyList(false, new uint[] { 1, 7, 1, 50 }, new uint[] { 2, 7, 1, 50 });
				// The state-3 entry and the state-2 entry, both at 0 HP, leave the processing map.
				// Both belong to account 7, so uid 2 overwrites uid 1 under key 7.
				EnemyList(false, new uint[] { 1, 7, 3, 0 }, new uint[] { 2, 7, 2, 0 });
				Assert.Equal(new[] { 7u }, player.sCompletedEnemyMap.Keys);
				Assert.Equal(2u, player.sCompletedEnemyMap[7].UID);
				Assert.Empty(player.sProcessingEnemyMap);

				// A full list replaces both maps.
				EnemyList(true, new uint[] { 9, 8, 0, 10 });
				Assert.Equal(new[] { 9u }, player.sProcessingEnemyMap.Keys);
				Assert.Empty(player.sCompletedEnemyMap);

				// Only a partial list with the player's own untouched, full-health boss pops up.
				EnemyList(true, new uint[] { 3, 7, 0, 100 });
				// The full list just sent shows no popup, though its own boss 3 is untouched and
				// at full health. In this partial list, enemy 3 has 99 HP, enemy 4 belongs to
				// account 8 and enemy 5 has state 1, so none of them qualifies.
				EnemyList(false, new uint[] { 3, 7, 0, 99 }, new uint[] { 4, 8, 0, 100 }, new uint[] { 5, 7, 1, 100 });
				Assert.Equal("", Popup());
				EnemyList(false, new uint[] { 6, 7, 0, 100 });
				// Enemy 6 meets every condition (own account, state 0, 100 of 100 HP) in a partial
				// list, so the popup appears.
				Assert.Equal("A strong enemy has appeared: 1, level 5!", Popup());
			}
		}

		/// <summary>
		/// Writes one chain battle with stage 3 and mark 40. Enemy teams 1, 2 and 3 come next, then
		/// a byte 4. Extra STR, INT and ARMS of 1, 2 and 3 with 5 points left follow as ushorts,
		/// and true marks the run as over. No label checked here shows the leading 2 and 50.
		/// </summary>
		private static void ChainBattle(PacketBuff p)
		{
			p.Write((ushort)RPC_RTPChainBattle_Enum.RTPChainBattle_CLASSID);
			p.Write(6200u);
			p.Write(TestScene.Mask(2, 3, 4, 5, 6));
			p.Write(2u);
			p.Write(50u);
			foreach (uint v in new uint[] { 3, 40, 1, 2, 3 })
			{
				p.Write(v);
			}
			p.Write((byte)4);
			foreach (ushort v in new ushort[] { 1, 2, 3, 5 })
			{
				p.Write(v);
			}
			p.Write(true);
		}

		[Fact]
		public void DungeonRepliesAndTheChainBattlesEvents()
		{
			using (TestScene scene = new TestScene())
			{
				PanelDungeon dungeon = scene.ui.panelDungeon;
				Send(P.RPC_Player_CB_SynChainBattleGrp, p => { p.Write((ushort)1); ChainBattle(p); });
				Assert.Equal("Stage 3, mark 40; enemy teams 1 / 2 / 3", dungeon.labelProgress.text);
				Assert.Equal("Extra STR 1, INT 2, ARMS 3; points left 5", dungeon.labelExtraAttrib.text);
				Assert.Equal("The dungeon run is over.", dungeon.labelBattleEnd.text);

				// An update of the chain battle's army raises its event.
				TestScene.Receive((ushort)RPC_RTPChainBattle_Enum.RPC_RTPChainBattle_UP_STATE, p =>
				{
					p.Write(6200u);
					p.Write(TestScene.Mask(4));
					p.Write((byte)2);
				});
				// The update carries only mask bit 4 and a byte, and the army label reads back
				// that byte, 2.
				Assert.Equal("Army left: 2", dungeon.labelRemainArmy.text);

				// Reply 0 sets the freeze text. Reply 2 clears it and names the code in a popup.
				Send(P.RPC_Player_CB_DoChainBattle, p => p.Write((byte)0));
				Assert.Equal("A dungeon battle is under way.", dungeon.labelFreeze.text);
				Send(P.RPC_Player_CB_DoChainBattle, p => p.Write((byte)2));
				Assert.Equal("", dungeon.labelFreeze.text);
				Assert.Equal("The dungeon battle could not be started (error 2).", Popup());

				Send(P.RPC_Player_CB_ResetChainBattle, p => p.Write((byte)0));
				Assert.Equal("The dungeon has been reset.", Popup());
				// The recovery text appears for code 9 as well.
				Send(P.RPC_Player_CB_ChainBattleRecover, p => p.Write((byte)9));
				Assert.Equal("Your team has recovered.", Popup());
				// Code 1 pops the error and keeps the allocation form open, while code 0 hides it.
				Send(P.RPC_Player_CB_ChainBattleAddAttrib, p => p.Write((byte)1));
				Assert.Equal("The points could not be allocated.", Popup());
				Assert.True(scene.ui.panelDungeonPointAllocation.gameObject.activeSelf);
				Send(P.RPC_Player_CB_ChainBattleAddAttrib, p => p.Write((byte)0));
				Assert.False(scene.ui.panelDungeonPointAllocation.gameObject.activeSelf);
				// The first value fills "best" and the second fills "Score", so 100 and 120 give
				// "Score 120 (best 100)".
				Send(P.RPC_Player_CB_ChainBattleSummary, p => { p.Write(100u); p.Write(120u); });
				Assert.Equal("Dungeon complete! Score 120 (best 100)", Popup());

				// An empty group clears the progress label.
				Send(P.RPC_Player_CB_SynChainBattleGrp, p => p.Write((ushort)0));
				Assert.Equal("", dungeon.labelProgress.text);
			}
		}

		/// <summary>
		/// Writes reserve and supply for a city. Reserve 500 with the fixed values reads back as
		/// "Reserve 500 (level 3, next level at 800), supply 10/20", and the city becomes the
		/// panel's currentCityId.
		/// </summary>
		private static void Reserve(PacketBuff p, uint city, uint reserve)
		{
			p.Write((ushort)RPC_RTPCountryWarReserveAndSupply_Enum.RTPCountryWarReserveAndSupply_CLASSID);
			p.Write(6300u + city);
			p.Write(TestScene.Mask(1, 2, 3, 4, 5, 6, 7));
			foreach (uint v in new uint[] { 1, city, reserve, 10 })
			{
				p.Write(v);
			}
			p.Write((byte)3);
			p.Write(800u);
			p.Write(20u);
		}

		/// <summary>
		/// Writes the country war enemy: id 4001 at level 9 with HP 300 of 400, as labelRandomEnemy
		/// shows. The first value, 5, is the uid that the detail reply later names.
		/// </summary>
		private static void CwEnemy(PacketBuff p)
		{
			p.Write((ushort)RPC_RTPCountryWarRandomEnemy_Enum.RTPCountryWarRandomEnemy_CLASSID);
			p.Write(6400u);
			p.Write(TestScene.Mask(1, 2, 3, 4));
			foreach (uint v in new uint[] { 5, 2, 4001, 9, 300, 400 })
			{
				p.Write(v);
			}
		}

		[Fact]
		public void CountryWarTownRequestsAndRankings()
		{
			using (TestScene scene = new TestScene())
			{
				PanelCountryWar war = scene.ui.panelCountryWar;
				Send(P.RPC_Player_CB_GetCountryWarTownStatusAndReserve, p =>
				{
					Reserve(p, 2, 500);
					// A count of 0 here leaves labelAttackReserve empty. Guild score 70 and the
					// enemy follow.
					p.Write((ushort)0);
					p.Write(70u);
					CwEnemy(p);
				});
				Assert.Equal(2u, war.currentCityId);
				Assert.Equal("Reserve 500 (level 3, next level at 800), supply 10/20", war.labelReserve.text);
				Assert.Equal("", war.labelAttackReserve.text);
				Assert.Equal("Guild score: 70", war.labelGuildScore.text);
				Assert.Equal("Enemy 4001 level 9: HP 300/400", war.labelRandomEnemy.text);

				// Code 2 only pops the error. The success reply, code 0, carries a fresh reserve
				// of 450 and a score.
				Send(P.RPC_Player_CB_JoinCountryWarBattle, p => { p.Write((byte)2); p.Write((ushort)0); p.Write(0u); });
				Assert.Equal("You could not join the battle (error 2).", Popup());
				Send(P.RPC_Player_CB_JoinCountryWarBattle, p => { p.Write((byte)0); Reserve(p, 2, 450); p.Write(80u); });
				Assert.Equal("Reserve 450 (level 3, next level at 800), supply 10/20", war.labelReserve.text);
				// The second value, 5, is the amount named in "5 supply added."
				Send(P.RPC_Player_CB_AddCountryWarSupply, p => { p.Write((byte)0); p.Write(5u); Reserve(p, 2, 450); });
				Assert.Equal("5 supply added.", Popup());

				// A failed continue battle hides the all-battle page.
				Send(P.RPC_Player_CB_CountrywarContBattle, p => p.Write((byte)0));
				Assert.Equal("The battle goes on.", Popup());
				Send(P.RPC_Player_CB_CountrywarContBattle, p => p.Write((byte)3));
				Assert.Equal("You could not join the battle (error 3).", Popup());
				Assert.False(scene.ui.panellAllBattleGO.activeSelf);

				// The country war battle result reuses Battle's layout, here with background 2 and
				// target "Keep".
				Battle(P.RPC_Player_CB_JoinCountryWarBattleResult, 2, "Keep");
				Assert.Equal("Wave 0 against Keep: background 2, weather Sunny, terrain Mountain", Rows(scene.ui.battleScene.waveList)[0]);

				// true plus an end time makes labelPeriod read "War until " followed by that time.
				Send(P.RPC_Player_CB_SynCountryWarStatus, p => { p.Write(true); p.Write(1700000000u); });
				Assert.StartsWith("War until ", war.labelPeriod.text);
				Send(P.RPC_Player_CB_CountryWarBattleSummarize, p => { p.Write((byte)0); p.Write(90u); });
				Assert.Equal("Battle summary: guild score 90", Popup());

				// In the header, 11 numbers the first row and pairs with 30 in the page label. One
				// rank object follows, holding a player name, a guild name and 500.
				Send(P.RPC_Player_CB_GetCountryWarRankingList, p =>
				{
					p.Write((byte)1);
					foreach (uint v in new uint[] { 4, 1700000000, 11, 30 })
					{
						p.Write(v);
					}
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPCountryWarRank_Enum.RTPCountryWarRank_CLASSID);
					p.Write(6500u);
					p.Write(TestScene.Mask(1, 2, 3));
					p.Write("Ann");
					p.Write("Wolves");
					p.Write(500u);
				});
				Assert.Equal(new List<string> { "11. Ann (Wolves): 500" }, Rows(war.rankList));
				Assert.Equal("11 / 30", war.labelRankPage.text);

				// Two parallel lists, member uid and town: 11 guards town 2.
				Send(P.RPC_Player_CB_GetAllMemberInGuard, p => { p.Write(new List<uint> { 11 }); p.Write(new List<uint> { 2 }); });
				Assert.Equal(new List<string> { "11 guards town 2" }, Rows(war.guardList));
			}
		}

		/// <summary>
		/// Writes a city with its attack score and a defender score of 40. The two 100s are the
		/// maxima in "Attackers 30/100 - defenders 40/100", and a winSide of 1 reads "The attackers
		/// have won."
		/// </summary>
		private static void City(PacketBuff p, uint city, uint attackScore, byte winSide)
		{
			p.Write((ushort)RPC_RTPCountryWarCity_Enum.RTPCountryWarCity_CLASSID);
			p.Write(6600u + city);
			p.Write(TestScene.Mask(1, 2, 3, 4, 5, 7));
			foreach (uint v in new uint[] { city, attackScore, 40, 100, 100 })
			{
				p.Write(v);
			}
			p.Write(winSide);
		}

		/// <summary>
		/// The Wolves' city in the Rain (2), guarded by 11 and 12 of 5, "Ann" first.
		/// </summary>
		private static void Status(PacketBuff p, uint city, bool enemyAppeared)
		{
			p.Write((ushort)RPC_RTPCountryWarCityStatus_Enum.RTPCountryWarCityStatus_CLASSID);
			p.Write(6700u + city);
			p.Write(TestScene.Mask(1, 3, 5, 6, 9, 15, 17, 18, 19));
			foreach (uint v in new uint[] { city, 2, 11 })
			{
				p.Write(v);
			}
			p.Write(enemyAppeared);
			p.Write(12u);
			p.Write(5u);
			p.Write("Wolves");
			p.Write("Ann");
			// 10 is the percentage that town rows show as "battle effect 10%".
			p.Write(10u);
		}

		[Fact]
		public void CountryWarCitiesStatusesAndTheirEnemy()
		{
			using (TestScene scene = new TestScene())
			{
				PanelCountryWar war = scene.ui.panelCountryWar;
				// currentCityId decides which city's status fills the city labels.
				war.currentCityId = 2;
				Send(P.RPC_Player_CB_SynCountryWarCityGrp, p => { p.Write((ushort)1); City(p, 2, 10, 0); });
				Send(P.RPC_Player_CB_SynCountryWarStatusGrp, p => { p.Write((ushort)1); Status(p, 2, false); });
				Send(P.RPC_Player_CB_SynCountryWarRandomEnemy, p => { CwEnemy(p); p.Write(false); });
				Assert.Equal("Enemy 4001 level 9: HP 300/400", war.labelRandomEnemy.text);

				Send(P.RPC_Player_CB_UpdateCountryWarCity, p => { City(p, 2, 30, 1); p.Write(75u); });
				Assert.Equal("Attackers 30/100 - defenders 40/100", war.labelScores.text);
				Assert.Equal("The attackers have won.", war.labelWinSide.text);
				Assert.Equal("Guild score: 75", war.labelGuildScore.text);

				// Another city's status only lists its guild; the current city's shows the rest.
				Send(P.RPC_Player_CB_UpdateCountryWarStatus, p => Status(p, 3, true));
				Assert.Equal("", war.labelWeather.text);
				Assert.Equal(new List<string> { "Town 2: Wolves", "Town 3: Wolves" }, Rows(war.cityGuildList));
				// The current city's status, with no enemy, clears the labelRandomEnemy text set
				// earlier.
				Send(P.RPC_Player_CB_UpdateCountryWarStatus, p => Status(p, 2, false));
				Assert.Equal("Rain", war.labelWeather.text);
				Assert.Equal("Guards 2/5, first guard: Ann", war.labelDefendMember.text);
				Assert.Equal("", war.labelRandomEnemy.text);

				// No cities and one status. Rows 0 and 1 hold towns 2 and 3 from the earlier
				// statuses, so town 4 lands at index 2.
				Send(P.RPC_Player_CB_RefreshTowns, p => { p.Write((ushort)0); p.Write((ushort)1); Status(p, 4, false); });
				Assert.Equal("Town 4: battle effect 10%", Rows(war.townEffectList)[2]);

				// One record for enemy 5: a guild name, 250 damage and 3 attacks.
				Send(P.RPC_Player_CB_GetCountryWarRandomEnemyDetail, p =>
				{
					p.Write(5u);
					p.Write((ushort)1);
					p.Write((ushort)RPC_RTPCountryWarRandomEnemyRecord_Enum.RTPCountryWarRandomEnemyRecord_CLASSID);
					p.Write(6800u);
					p.Write(TestScene.Mask(2, 4));
					p.Write(1u);
					p.Write("Wolves");
					p.Write(250u);
					p.Write((ushort)3);
				});
				Assert.Equal(new List<string> { "Wolves: 250 damage in 3 attacks" }, Rows(scene.ui.panelCountryWarBossDetail.hitList));
			}
		}

		[Fact]
		public void RefreshedTownsAreUpdatedInPlaceWhileASyncedCityIsReplaced()
		{
			using (TestScene scene = new TestScene())
			{
				Dictionary<uint, RTPCountryWarCity> cities = Main.gPlayer.sCountryWarCityMap;
				Send(P.RPC_Player_CB_SynCountryWarCityGrp, p => { p.Write((ushort)1); City(p, 2, 10, 0); });
				// held keeps the object from the first sync, so identity can be compared after the
				// later replies.
				RTPCountryWarCity held = cities[2];

				// Two cities and no statuses. City 2 already exists and is updated in place, while
				// city 4 is new and is added.
				Send(P.RPC_Player_CB_RefreshTowns, p => { p.Write((ushort)2); City(p, 2, 20, 0); City(p, 4, 5, 0); p.Write((ushort)0); });
				Assert.Same(held, cities[2]);
				Assert.Equal(20u, held.attackSideScore);
				Assert.Equal(5u, cities[4].attackSideScore);

				// A group sync builds a new object. A reference kept from before it still reads
				// the older score, 20.
				Send(P.RPC_Player_CB_SynCountryWarCityGrp, p => { p.Write((ushort)1); City(p, 2, 30, 0); });
				Assert.NotSame(held, cities[2]);
				Assert.Equal(20u, held.attackSideScore);
				Assert.Equal(30u, cities[2].attackSideScore);
			}
		}
	}
}
