/*
 * Declares the ushort-backed RPC_Player_Enum, which gives each player message name a fixed numeric
 * id inside the block 35000 to 39999. The block is bounded by its ENUM_ST and ENUM_ED members. The
 * ids are set by hand and do not follow declaration order, so a member's position says nothing
 * about its value. Code that needs the block bounds must read ENUM_ST and ENUM_ED rather than the
 * first or last listed name. Many names come as a plain name plus an RPC_Player_CB_ name with the
 * same suffix, but the two are linked by name only: ChangeName is 39593 while CB_ChangeName is
 * 39466.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    /// <summary>
    /// ushort caps every value at 65535 and the largest value here is 39999, so casting a member to
    /// ushort keeps its exact number; for example, (ushort)RPC_Player_Enum.RPC_Player_DoQuest is
    /// 39261.
    /// </summary>
    public enum RPC_Player_Enum : ushort
    {
        /// <summary>
        /// Player_CLASSID and RPC_Player_ENUM_ST both hold 35000, which C# allows; because two
        /// names map to one value, ToString or Enum.GetName on 35000 may return either name, so
        /// match this id by value, not by name.
        /// </summary>
        Player_CLASSID = 35000, // 预留enum id空间

        /// <summary>
        /// Lower bound of the block: every member below lies between this 35000 and the ENUM_ED
        /// value 39999, including the UP_STATE and REQ_STATE entries. A new member must take an
        /// unused number in that range, and since the numbers are scattered the whole list has to
        /// be checked for a clash. A repeated value would make two names indistinguishable at run
        /// time.
        /// </summary>
        RPC_Player_ENUM_ST = 35000,
        /// <summary>
        /// UP_STATE and REQ_STATE carry ordinary ids, 36236 and 39241, not small offsets from
        /// ENUM_ST; the RTP enums also place these two names at hand-chosen numbers inside their
        /// own blocks.
        /// </summary>
        RPC_Player_UP_STATE = 36236,
        RPC_Player_REQ_STATE = 39241,
        RPC_Player_CB_IAPResult = 38992,
        RPC_Player_CB_SynEventTime = 37093,
        RPC_Player_CB_DailyReward = 37882,
        RPC_Player_CB_SynAccount = 36927,
        RPC_Player_CB_SynPartnerGrp = 36213,
        RPC_Player_CB_SynItemGrp = 38044,
        RPC_Player_CB_SynMailGrp = 35392,
        RPC_Player_CB_SynFriendGrp = 39176,
        RPC_Player_CB_SynQuestHisGrp = 37362,
        RPC_Player_CB_SynStackItemGrp = 35579,
        RPC_Player_CB_SynChapterGrp = 38090,
        RPC_Player_CB_SynCardListRewardGrp = 37280,
        RPC_Player_CB_SynTeamFormationGrp = 36107,
        RPC_Player_CB_SynChainBattleGrp = 35175,
        RPC_Player_CB_ActionError = 36271,
        RPC_Player_GetCardListReward = 35619,
        RPC_Player_CB_GetCardListReward = 35343,
        RPC_Player_ResetStoryChapter = 38077,
        RPC_Player_DoQuest = 39261,
        RPC_Player_CB_DoQuest = 35631,
        RPC_Player_PKListRequest = 35813,
        RPC_Player_CB_PKList = 35552,
        RPC_Player_DoFight = 39397,
        RPC_Player_CB_BattleResult = 36481,
        RPC_Player_PreFightGetResult = 36129,
        RPC_Player_CB_PreFightResult = 36235,
        RPC_Player_DoFriendFight = 37515,
        RPC_Player_CB_DoFight = 39692,
        RPC_Player_DoGuildMemberFight = 38925,
        RPC_Player_ChangeName = 39593,
        RPC_Player_CB_ChangeName = 39466,
        RPC_Player_CB_SelectCharacter = 36295,
        RPC_Player_GetStartCharacter = 38827,
        RPC_Player_CB_GetStartCharacter = 39155,
        RPC_Player_CB_Rewards = 38237,
        RPC_Player_CB_ChapterRewards = 35389,
        RPC_Player_ChangeFormation = 35970,
        RPC_Player_ChangePosition = 39617,
        RPC_Player_UpgradeCard = 36136,
        RPC_Player_CB_UpgradeCardResult = 35699,
        RPC_Player_AwakeCard = 36207,
        RPC_Player_CB_AwakeCard = 38251,
        RPC_Player_SellCard = 37760,
        RPC_Player_CB_SellCardResult = 36500,
        RPC_Player_CB_SynCardDeleteGrp = 39511,
        RPC_Player_RequestChargeShopList = 37402,
        RPC_Player_CB_RequestChargeShopList = 36601,
        RPC_Player_BuyItemsInChangeShop = 38016,
        RPC_Player_CB_BuyItemsInChangeShop = 38858,
        RPC_Player_UseItem = 38050,
        RPC_Player_MixProduct = 39143,
        RPC_Player_CB_MixProduct = 39862,
        RPC_Player_GetStackItemPlayerList = 37811,
        RPC_Player_CB_StackItemPKList = 38298,
        RPC_Player_CB_StackItemGet = 37336,
        RPC_Player_SendMail = 36399,
        RPC_Player_CB_MailSent = 37285,
        RPC_Player_ReadMail = 36382,
        RPC_Player_DeleteMail = 39808,
        RPC_Player_CB_DeleteMail = 39988,
        RPC_Player_GetMailAttachment = 36520,
        RPC_Player_CB_GetMailAttachment = 35284,
        RPC_Player_SearchPlayerByName = 36020,
        RPC_Player_SearchOnlinePlayerByLevelRange = 35290,
        RPC_Player_CB_SearchOnlinePlayerByLevelRange = 39796,
        RPC_Player_SendFriendRequest = 37925,
        RPC_Player_CB_SendFriendRequest = 39972,
        RPC_Player_AcceptFriendRequest = 39612,
        RPC_Player_CB_AcceptFriendRequest = 35533,
        RPC_Player_DeleteFriend = 36893,
        RPC_Player_CB_DeleteFriend = 38627,
        RPC_Player_CB_PKBattleResult = 37368,
        RPC_Player_CB_CollectionList = 37793,
        RPC_Player_PingCheck = 36966,
        RPC_Player_CB_PingCheck = 36785,
        RPC_Player_GetShareReward = 39727,
        RPC_Player_CB_ShareReward = 39942,
        RPC_Player_PerformNewbieAction = 38306,
        RPC_Player_CB_PerformNewbieAction = 38459,
        RPC_Player_GetRankingList = 39902,
        RPC_Player_CB_GetRankingList = 36847,
        RPC_Player_GetReviewReward = 36903,
        RPC_Player_CB_GetReviewReward = 37113,
        /// <summary>
        /// RPC_Player_CB_ResetStoryChapter is declared far from RPC_Player_ResetStoryChapter
        /// (38077). Declaration order carries no meaning, so a member can be added anywhere as long
        /// as its number is unique and inside the block.
        /// </summary>
        RPC_Player_CB_ResetStoryChapter = 37786,
        RPC_Player_GetRandomEnemyList = 39009,
        RPC_Player_CB_RandomEnemyList = 39695,
        RPC_Player_GetRandomEnemyDetail = 35360,
        RPC_Player_CB_GetRandomEnemyDetail = 36043,
        RPC_Player_DoAttackRandomEnemy = 39649,
        RPC_Player_CB_DoAttackRandomEnemy = 35751,
        RPC_Player_SafeLockCard = 35402,
        RPC_Player_CB_SafeLockCard = 35935,
        RPC_Player_RefreshGMoney = 38081,
        RPC_Player_CB_RefreshGMoney = 36671,
        RPC_Player_CB_SynNoGuild = 36787,
        RPC_Player_CB_SynGuild = 38209,
        RPC_Player_CB_SynGuildMember = 37507,
        RPC_Player_CB_SynGuildItemList = 39819,
        /// <summary>
        /// From here to RPC_Player_CB_GuildGetBattleHistory, the guild entries list the plain names
        /// first and the CB_ names after, in nearly the same order. The order is not exact:
        /// RPC_Player_CB_GuildQuestRewards has no plain counterpart, and the counterpart of
        /// RPC_Player_GuildGetHistory is named RPC_Player_CB_GuildHistory. Pairs must therefore be
        /// matched by name, not by position in the list.
        /// </summary>
        RPC_Player_GuildDoQuest = 37958,
        RPC_Player_GuildCreate = 35170,
        RPC_Player_GuildSearch = 35757,
        RPC_Player_GuildApply = 36201,
        RPC_Player_GuildGetHistory = 36904,
        RPC_Player_GuildMemberFunction = 38113,
        RPC_Player_GuildEditInfoMsg = 37558,
        RPC_Player_GuildEditPost = 38572,
        RPC_Player_GuildSendChatMsg = 36859,
        RPC_Player_GuildItemBuy = 38999,
        RPC_Player_GuildGetApplyList = 35688,
        RPC_Player_GuildActivateBuff = 39167,
        RPC_Player_GuildRerollBuff = 38613,
        RPC_Player_GuildChangeDefPost = 36189,
        RPC_Player_GuildGetBattleTargetList = 39159,
        RPC_Player_GuildDeclareBattle = 37117,
        RPC_Player_GuildBattleAttack = 36802,
        RPC_Player_GuildGetBattleHistory = 35249,
        RPC_Player_CB_GuildDoQuest = 35776,
        RPC_Player_CB_GuildQuestRewards = 39479,
        RPC_Player_CB_GuildCreate = 35848,
        RPC_Player_CB_GuildSearch = 39190,
        RPC_Player_CB_GuildApply = 38750,
        RPC_Player_CB_GuildHistory = 36943,
        RPC_Player_CB_GuildMemberFunction = 36674,
        RPC_Player_CB_GuildEditInfoMsg = 36227,
        RPC_Player_CB_GuildEditPost = 37097,
        RPC_Player_CB_GuildSendChatMsg = 37060,
        RPC_Player_CB_GuildItemBuy = 35487,
        RPC_Player_CB_GuildGetApplyList = 38966,
        RPC_Player_CB_GuildActivateBuff = 35512,
        RPC_Player_CB_GuildRerollBuff = 39990,
        RPC_Player_CB_GuildChangeDefPost = 36284,
        RPC_Player_CB_GuildGetBattleTargetList = 38185,
        RPC_Player_CB_GuildDeclareBattle = 36290,
        RPC_Player_CB_GuildBattleAttack = 35148,
        RPC_Player_CB_GuildGetBattleHistory = 38375,
        RPC_Player_GetHelper = 35531,
        RPC_Player_CB_GetHelper = 39044,
        RPC_Player_DoAttackRandomEnemyWithHelp = 35535,
        RPC_Player_SetEnableDefendTeam = 38506,
        RPC_Player_CB_SetEnableDefendTeam = 38147,
        RPC_Player_DoChallengeQuest = 38509,
        RPC_Player_CB_DoChallengeQuest = 37853,
        RPC_Player_CB_ChallengeQuestRewards = 35676,
        RPC_Player_AddExtraAttribute = 38553,
        RPC_Player_CB_AddExtraAttribute = 37894,
        RPC_Player_DoChainBattle = 36851,
        RPC_Player_CB_DoChainBattle = 39738,
        RPC_Player_CB_ChainBattleSummary = 38069,
        RPC_Player_ResetChainBattle = 35617,
        RPC_Player_CB_ResetChainBattle = 38048,
        RPC_Player_ChainBattleRecover = 36030,
        RPC_Player_CB_ChainBattleRecover = 36955,
        RPC_Player_ChainBattleAddAttrib = 36591,
        RPC_Player_CB_ChainBattleAddAttrib = 35594,
        RPC_Player_CB_ChainBattleTurnResult = 39070,
        RPC_Player_CB_ChainBattleResult = 38211,
        RPC_Player_TransformAwakeCard = 37041,
        RPC_Player_CB_TransformAwakeCard = 39549,
        RPC_Player_ConvertAccountInfo = 37207,
        RPC_Player_CB_ConvertAccountInfo = 36328,
        RPC_Player_GetCountryWarTownStatusAndReserve = 35615,
        RPC_Player_CB_GetCountryWarTownStatusAndReserve = 35550,
        RPC_Player_ChangeBaseCity = 35915,
        RPC_Player_CB_ChangeBaseCity = 35939,
        RPC_Player_ChangeGuardMember = 35387,
        RPC_Player_CB_ChangeGuardMember = 39756,
        RPC_Player_CountryWarTimeRecover = 35499,
        RPC_Player_CB_CountryWarTimeRecover = 35237,
        RPC_Player_JoinCountryWarBattle = 35173,
        RPC_Player_CB_JoinCountryWarBattle = 36212,
        RPC_Player_CB_JoinCountryWarBattleResult = 36485,
        RPC_Player_AddCountryWarSupply = 35203,
        RPC_Player_CB_AddCountryWarSupply = 36257,
        RPC_Player_HelpCountryWarBattle = 36665,
        RPC_Player_CB_HelpCountryWarBattle = 38312,
        RPC_Player_CB_HelpCountryWarBattleResult = 38142,
        RPC_Player_GetGuildMissionList = 35215,
        RPC_Player_CB_GetGuildMissionList = 38082,
        RPC_Player_CountrywarContBattle = 38342,
        RPC_Player_CB_CountrywarContBattle = 38075,
        RPC_Player_CountryWarBattleSummarize = 38945,
        RPC_Player_CB_CountryWarBattleSummarize = 38998,
        RPC_Player_CB_SynCountryWarStatus = 37354,
        RPC_Player_GetCountryWarStatus = 35511,
        RPC_Player_GetCountryWarTownReward = 37771,
        RPC_Player_CB_GetCountryWarTownReward = 39565,
        RPC_Player_GetCountryWarRankingList = 37010,
        RPC_Player_CB_GetCountryWarRankingList = 38622,
        RPC_Player_GuildSearchByCountryWar = 36366,
        RPC_Player_CB_GuildSearchByCountryWar = 37792,
        RPC_Player_GetAllOccupyingTown = 36982,
        RPC_Player_CB_GetAllOccupyingTown = 35382,
        RPC_Player_GetAllMemberInGuard = 39557,
        RPC_Player_CB_GetAllMemberInGuard = 36028,
        RPC_Player_RefreshTowns = 38386,
        RPC_Player_CB_RefreshTowns = 39495,
        RPC_Player_GetCountryWarRandomEnemyDetail = 36845,
        RPC_Player_CB_GetCountryWarRandomEnemyDetail = 35081,
        RPC_Player_CB_SynCountryWarStatusGrp = 36209,
        RPC_Player_CB_SynCountryWarCityGrp = 39965,
        RPC_Player_CB_UpdateCountryWarCity = 37422,
        RPC_Player_CB_UpdateCountryWarStatus = 39881,
        RPC_Player_GetCountryWarRandomEnemy = 38547,
        RPC_Player_CB_SynCountryWarRandomEnemy = 37376,
        RPC_Player_RequestCopperShopList = 37327,
        RPC_Player_CB_RequestCopperShopList = 39302,
        RPC_Player_BuyItemsInCopperShop = 35241,
        RPC_Player_CB_BuyItemsInCopperShop = 38794,
        RPC_Player_ChangeTeamAsMainTeam = 36370,
        RPC_Player_CB_ChangeTeamAsMainTeam = 38372,
        RPC_Player_SellItemsInCopperShop              = 39886,
        RPC_Player_CB_SellItemsInCopperShop           = 35530,
        /// <summary>
        /// Every other member lies strictly between ENUM_ST and this value. A test of ENUM_ST &lt;
        /// v &lt; ENUM_ED therefore accepts each message id, for example 36966 for PingCheck, and
        /// rejects the two markers themselves.
        /// </summary>
        RPC_Player_ENUM_ED = 39999,
    };
    #endregion // Enum.
}
