using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The design tables: CSVManager over the shipped files, the lookups the code calls, and the row
	/// rules of the first commit's readers, checked on scratch files written beside the shipped ones.
	/// </summary>
	public class DesignTableTests
	{
		private const string ITEM_HEADER = "item_id,item_icon,item_type,item_name,item_description,item_hp,item_atk,"
			+ "item_def,item_crt,item_eva,item_rhp_value,item_rhp_percent,bufftime,upgradeitem";

		[Fact]
		public void CSVManagerLoadsEveryTableAndTheLookupsAnswerFromTheShippedData()
		{
			// Any file missing or holding a cell its column cannot read makes the constructor throw.
			CSVManager csv = new CSVManager();

			RTPPartnerCSV partner = csv.m_rtpPartnerData.GetRTPPartnerData(1001);
			Assert.Equal("Aldric", partner.Char_Name);
			Assert.Equal("Slash", csv.m_rtpSkillData.GetRTPSkillData(partner.Char_skill1ID).Skill_Name);
			Assert.Equal(102u, partner.Char_skill2ID);
			Assert.Equal("Bronze Sword", csv.m_rtpItemData.GetRTPItemData(2001).Name);
			Assert.Equal("Bandit Chief", csv.m_rtpChallengeData.GetChallenge(90001).Challenge_Name);
			Assert.Equal(5, csv.m_rtpRankingData.RankingCount());
			Assert.Equal("Renown ranking", csv.m_rtpRankingData.GetRanking(0).ranking_name);
			Assert.NotNull(csv.m_rtpRankingData.GetRanking(4));

			string text = csv.m_stringTableData.Get("MSG_ACCEPT_FRIEND_SUCCESS");
			Assert.False(string.IsNullOrEmpty(text));
			Assert.NotEqual("MSG_ACCEPT_FRIEND_SUCCESS", text);

			// Quests come in file order per chapter, guild and story chapters alike.
			Assert.Equal(new uint[] { 10101, 10102 }, QuestIds(csv.m_rtpQuestData.GetQuestInfoList(1)));
			Assert.Equal(new uint[] { 10301, 10302 }, QuestIds(csv.m_rtpQuestData.GetQuestInfoList(3)));
			Assert.Equal(new uint[] { 11101, 11102 }, QuestIds(csv.m_rtpQuestData.GetQuestInfoList(11)));
			Assert.Equal("Guard the Granary", csv.m_rtpQuestData.GetGuildQuestInfo(10301).Quest_Name);
		}

		[Fact]
		public void UnknownIdsGiveNullAnEmptyListOrTheKey()
		{
			CSVManager csv = new CSVManager();

			Assert.Null(csv.m_rtpPartnerData.GetRTPPartnerData(9999));
			Assert.Null(csv.m_rtpItemData.GetRTPItemData(9999));
			Assert.Null(csv.m_rtpSkillData.GetRTPSkillData(9999));
			Assert.Null(csv.m_rtpChallengeData.GetChallenge(9999));
			Assert.Null(csv.m_rtpRankingData.GetRanking(5));
			Assert.Empty(csv.m_rtpQuestData.GetQuestInfoList(99));

			// Only a quest of Quest_Type 2 is a guild quest: normal and story quests give null too.
			Assert.Null(csv.m_rtpQuestData.GetGuildQuestInfo(10101));
			Assert.Null(csv.m_rtpQuestData.GetGuildQuestInfo(11101));
			Assert.Null(csv.m_rtpQuestData.GetGuildQuestInfo(99999));

			// A missing text shows as its key, so a popup is never blank.
			Assert.Equal("MSG_NO_SUCH_KEY", csv.m_stringTableData.Get("MSG_NO_SUCH_KEY"));
			Assert.Null(csv.m_stringTableData.Get(null));
		}

		[Fact]
		public void QuotedCellsKeepTheirCommasAndListCellsSplitOnSemicolons()
		{
			CSVManager csv = new CSVManager();

			Assert.Equal("A young swordsman from the north, quick to anger and quicker to forgive.",
				csv.m_rtpPartnerData.GetRTPPartnerData(1001).Char_Description);
			// The partner after the quoted cell still reads its own columns.
			Assert.Equal(30u, csv.m_rtpPartnerData.GetRTPPartnerData(1001).Char_MaxLV);
			RTPChallengeCSV challenge = csv.m_rtpChallengeData.GetChallenge(90001);
			Assert.Equal("Aldric must fight, with 3 stars or more.", challenge.Challenge_ConditionDesc);
			Assert.Equal(new List<uint> { 1001, 1002 }, challenge.Challenge_Condition01);
			Assert.Equal(new List<uint> { 3 }, challenge.Challenge_Condition02);
			Assert.Empty(challenge.Challenge_Condition03);

			Assert.Equal(new List<uint> { 1001, 1002 }, csv.m_rtpItemData.GetRTPItemData(2001).Item_Owner);
			Assert.Equal(new List<uint> { 10101, 10102 }, csv.m_rtpQuestData.GetQuestInfoList(2)[0].Quest_PreQuest);
			Assert.Empty(csv.m_rtpQuestData.GetQuestInfoList(1)[0].Quest_PreQuest);
		}

		[Fact]
		public void FirstCommitReadersStopAtABlankLineThrowOnARepeatedIdAndKeepEmptyWithoutALocalFile()
		{
			string stops = WriteScratch(ITEM_HEADER + "\n1,icon_1,1,Sword,,,7\n2,icon_2,2,Shield\n\n3,icon_3,3,Lost\n");
			string repeated = WriteScratch(ITEM_HEADER + "\n1,icon_1,1,Sword\n1,icon_1b,1,Again\n");
			try
			{
				ItemData items = new ItemData(stops);
				Assert.Equal("Sword", items.GetItemName(1));
				Assert.Equal((ushort)7, items.GetItemATK(1));
				Assert.Equal("icon_2", items.GetItemIcon(2));
				// The row after the blank line is never loaded.
				Assert.Null(items.GetItemName(3));

				Assert.Throws<ArgumentException>(() => new ItemData(repeated));
				// Every table the program asks for ships with it, so a missing one throws.
				Assert.Throws<FileNotFoundException>(() => new ItemData("NoSuchTable_" + Guid.NewGuid().ToString("N")));
			}
			finally
			{
				File.Delete(ScratchPath(stops));
				File.Delete(ScratchPath(repeated));
			}

			// No Local/<name>.csv has been saved: the map stays empty and every id answers 0.
			ItemIndexData index = new ItemIndexData("ItemIndex_" + Guid.NewGuid().ToString("N"));
			Assert.Equal(0, index.GetItemIndexPos(1));
		}

		private static List<uint> QuestIds(List<RTPQuestCSV> quests)
		{
			return quests.ConvertAll(q => q.Quest_Id);
		}

		/// <summary>
		/// Writes a table under a name of its own in the folder DealWithCSV reads, returning the name.
		/// </summary>
		private static string WriteScratch(string text)
		{
			string name = "Scratch_" + Guid.NewGuid().ToString("N");
			File.WriteAllText(ScratchPath(name), text);
			return name;
		}

		private static string ScratchPath(string name)
		{
			return Path.Combine(AppContext.BaseDirectory, DealWithCSV.FOLDER, name + ".csv");
		}
	}
}
