/*
 * Builds one table object for each of the game's data tables and keeps it in a public field, so
 * the rest of the game reads data through one CSVManager instance. Each table's constructor is
 * handed its resource name. The constructor runs InitCSVData, so every field is set as soon as a
 * CSVManager exists, and any caller can read or replace the fields afterwards.
 */
using UnityEngine;

public class CSVManager
{
	public StringTableData m_stringTableData;
	public RTPPartnerData m_rtpPartnerData;
	public RTPItemData m_rtpItemData;
	public RTPSkillData  m_rtpSkillData;
	public RTPQuestData  m_rtpQuestData;
	public RTPChapterData  m_rtpChapterData;
	public RTPItemFusionData m_rtpFusionData;
	public RTPFormationData m_rtpFormationData;
	public RTPStoryChapterData m_rtpStoryChapterData;
	public RTPEnemyData m_rtpEnemyData;
	public RTPDayLoginRewardData m_rtpDayLoginRewardData;
	public RTPCardListRewardData m_rtpCardListRewardData;
	public RTPShareRewardData m_rtpShareRewardData;
	public RTPBuffData m_rtpBuffData;
	public RTPRandomEnemyData m_rtpRandomEnemyData;
	public RTPEnemyCharData m_rtpEnemyCharData;
	public RTPRankingData m_rtpRankingData;
	public RTPGuildShopData m_rtpGuildShopData;
	public RTPChallengeData m_rtpChallengeData;
	public RTPChallengeChapterData m_rtpChallengeChapterData;
	public RTPChainEnemyTeamData m_rtpChainEnemyTeamData;
	public RTPChainRewardData m_rtpChainRewardData;
	public RTPConEnemyCharData m_rtpConEnemyCharData;
	public RTPWeatherData m_rtpWeatherData;
	public RTPTerrainData m_rtpTerrainData;
	public RTPTownData m_rtpTownData;
	
	

	/// <summary>
	/// Builds all 26 tables right away, so a CSVManager is ready for use as soon as it is created.
	/// </summary>
	public CSVManager()
	{
		InitCSVData();
	}


	/// <summary>
	/// Creates a new instance for each of the 26 fields. Calling it again replaces every table with
	/// a fresh object, while callers still holding the old objects keep seeing the old data.
	/// </summary>
	public void InitCSVData()
	{
		// Each constructor gets its resource name as a plain string. m_rtpTownData is built from
		// RTP_WarCity, and RTPItemFusionData goes into m_rtpFusionData, so neither name matches
		// its type.
		m_stringTableData = new StringTableData("RTP_Localization");
		m_rtpPartnerData = new RTPPartnerData("RTP_Char");
		m_rtpItemData = new RTPItemData("RTP_Item");
		m_rtpSkillData = new RTPSkillData("RTP_Skill");
		m_rtpQuestData = new RTPQuestData("RTP_Quest");
		m_rtpChapterData = new RTPChapterData("RTP_QuestChapter");
		m_rtpFusionData = new RTPItemFusionData("RTP_ItemFusion");
		m_rtpFormationData = new RTPFormationData("RTP_Formation");
		m_rtpStoryChapterData = new RTPStoryChapterData("RTP_StoryChapter");
		m_rtpEnemyData = new RTPEnemyData("RTP_Enemy");
		m_rtpDayLoginRewardData = new RTPDayLoginRewardData("RTP_DayLoginReward");
		m_rtpCardListRewardData = new RTPCardListRewardData("RTP_CardListReward");
		m_rtpShareRewardData = new RTPShareRewardData("RTP_ShareReward");
		m_rtpBuffData = new RTPBuffData("RTP_Buff");
		m_rtpRandomEnemyData = new RTPRandomEnemyData("RTP_RandomEnemy");
		m_rtpEnemyCharData = new RTPEnemyCharData("RTP_EnemyChar");
		m_rtpRankingData = new RTPRankingData("RTP_Ranking");
		m_rtpGuildShopData = new RTPGuildShopData("RTP_GuildShop");
		m_rtpChallengeData = new RTPChallengeData("RTP_Challenge");
		m_rtpChallengeChapterData = new RTPChallengeChapterData("RTP_ChallengeChapter");
		m_rtpChainEnemyTeamData = new RTPChainEnemyTeamData("RTP_ChainEnemyTeam");
		m_rtpChainRewardData = new RTPChainRewardData("RTP_ChainReward");
		m_rtpConEnemyCharData = new RTPConEnemyCharData("RTP_ConEnemyChar");
		m_rtpWeatherData = new RTPWeatherData("RTP_Weather");
		m_rtpTerrainData = new RTPTerrainData("RTP_Terrain");
		m_rtpTownData = new RTPTownData("RTP_WarCity");
	}
}
