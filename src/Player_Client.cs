/*
 * Each incoming player packet is turned into a typed call. Process switches on the packet id,
 * reads the arguments from the PacketBuff one after another, and passes them to an abstract CB_
 * method that a subclass overrides. GetRankingList and GetCountryWarStatus work the other way:
 * each writes a header, its payload and a size, then hands the packet to the global TCP socket.
 * _AddRpcEnum writes one gSecretMap entry per id, and the constructor stamps each instance with
 * the player class id. Process keeps no instance state between packets, so a call depends only on
 * the packet it is given.
 */
using System.Collections.Generic;

using Dradenia.Network;
using RPGNetwork.Pt;

/// <summary>
/// Base of the player object. Decodes the player's server callbacks and encodes the requests it
/// sends, leaving the callback bodies to Player. It has no synced fields of its own.
/// </summary>
public abstract class Player_Client : NetObject
{

    /// <summary>
    /// This constructor takes no arguments, so a subclass constructor chains to it implicitly. The
    /// class id is therefore already set when the subclass constructor body runs.
    /// </summary>
    public Player_Client()
    {
        // The enum member is cast to ushort for classId. Process reads the class ids of received
        // objects into a ushort of the same width before NetObject.CreateObject is called.
        classId = (ushort)RPC_Player_Enum.Player_CLASSID;
    }

    /// <summary>
    /// Registers a value for every callback id Process decodes and for both request ids. Always
    /// returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real codes for these ids are not known, so each is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_IAPResult] = 0;
        // Each write goes through the indexer, keyed by the ushort value of one enum member. The
        // key decides which entry is written, not the line's position in this list. Because it
        // indexes Main.gGlobal directly, this method can only run once Main.gGlobal and its
        // gSecretMap exist.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynEventTime] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DailyReward] = 0;
        // CB_SynAccount and the group sync ids that follow match the first cases in Process. A
        // callback case added there also needs its own line here.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynAccount] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynPartnerGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynItemGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynMailGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynFriendGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynQuestHisGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynStackItemGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynChapterGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCardListRewardGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynTeamFormationGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynChainBattleGrp] = 0;
        // The error callback is registered like any other reply. CB_ActionError carries an action
        // type and an error key, but nothing is registered per action here: one entry covers the
        // id.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ActionError] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetCardListReward] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DoQuest] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_PKList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_BattleResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_PreFightResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DoFight] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChangeName] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SelectCharacter] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetStartCharacter] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_Rewards] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChapterRewards] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_UpgradeCardResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_AwakeCard] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SellCardResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCardDeleteGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_RequestChargeShopList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_BuyItemsInChangeShop] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_MixProduct] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_StackItemPKList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_StackItemGet] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_MailSent] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DeleteMail] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetMailAttachment] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SearchOnlinePlayerByLevelRange] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SendFriendRequest] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_AcceptFriendRequest] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DeleteFriend] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_PKBattleResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_CollectionList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_PingCheck] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ShareReward] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction] = 0;
        // RPC_Player_GetRankingList is the id that GetRankingList writes into its packet header,
        // not a callback. It sits next to RPC_Player_CB_GetRankingList in this list, and Process
        // has no case for it.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_GetRankingList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetRankingList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetReviewReward] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ResetStoryChapter] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_RandomEnemyList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetRandomEnemyDetail] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DoAttackRandomEnemy] = 0;
        // CB_RefreshGMoney and CB_SynNoGuild are registered even though their packets carry no
        // arguments. An entry is needed per id, not per payload.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_RefreshGMoney] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynNoGuild] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynGuild] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynGuildMember] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynGuildItemList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildDoQuest] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildQuestRewards] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildCreate] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildSearch] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildApply] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildHistory] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildMemberFunction] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildEditInfoMsg] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildEditPost] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildSendChatMsg] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildItemBuy] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildGetApplyList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildActivateBuff] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildRerollBuff] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildChangeDefPost] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildGetBattleTargetList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildDeclareBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildBattleAttack] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildGetBattleHistory] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetHelper] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SetEnableDefendTeam] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DoChallengeQuest] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChallengeQuestRewards] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_AddExtraAttribute] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_DoChainBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChainBattleSummary] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ResetChainBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChainBattleRecover] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChainBattleAddAttrib] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChainBattleTurnResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChainBattleResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_TransformAwakeCard] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ConvertAccountInfo] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetCountryWarTownStatusAndReserve] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChangeBaseCity] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChangeGuardMember] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_CountryWarTimeRecover] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_JoinCountryWarBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_JoinCountryWarBattleResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_AddCountryWarSupply] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_HelpCountryWarBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_HelpCountryWarBattleResult] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetGuildMissionList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_CountrywarContBattle] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_CountryWarBattleSummarize] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCountryWarStatus] = 0;
        // Like the ranking request, RPC_Player_GetCountryWarStatus is the header id written by
        // GetCountryWarStatus. CB_SynCountryWarStatus is registered just above it.
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_GetCountryWarStatus] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetCountryWarTownReward] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetCountryWarRankingList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GuildSearchByCountryWar] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetAllOccupyingTown] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetAllMemberInGuard] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_RefreshTowns] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_GetCountryWarRandomEnemyDetail] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCountryWarStatusGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCountryWarCityGrp] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_UpdateCountryWarCity] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_UpdateCountryWarStatus] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SynCountryWarRandomEnemy] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_RequestCopperShopList] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_BuyItemsInCopperShop] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_ChangeTeamAsMainTeam] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_Player_Enum.RPC_Player_CB_SellItemsInCopperShop] = 0;
        // The return value is a constant, so a caller learns nothing from it. The whole effect of
        // the call is the writes to gSecretMap.
        return 0;
    }

    /// <summary>
    /// Each case reads the arguments in the order of the callback's parameters, then calls it. An
    /// object argument is its class id followed by the object; a group carries its own count.
    /// Unlisted ids, RPC_Player_CB_SafeLockCard among them, are ignored and left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        // This variable is shared by every case that reads a NetObject. It receives the class id
        // that precedes the object in the packet. Each of those cases sets it back to 0 before
        // reading, so a value left by an earlier read is never what the next Read starts from.
        ushort objectClassId = 0;
        // The ushort rpcID is cast to the enum only to match the case labels. Any ushort converts
        // to the enum in C#, so an id that no member names still runs the switch and reaches
        // default.
        switch ((RPC_Player_Enum)rpcID)
        {
            // Each case body sits in its own braces, so names such as iResult, bNotify, orgInfo or
            // guildScore can be declared again in later cases. Without the braces they would clash
            // in the switch's single shared scope.
            case RPC_Player_Enum.RPC_Player_CB_IAPResult:
                {
                    // C# requires a variable passed by ref to be assigned first, which is why
                    // locals start at 0, false or string.Empty. The local's declared type selects
                    // which Read overload is called, so that type must match what the server
                    // writes for the field.
                    uint itemID = 0;
                    packetBuff.Read(ref itemID);
                    this.CB_IAPResult(itemID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynEventTime:
                {
                    // The three lists are read back to back as separate values, event types first,
                    // then start times, then end times. Nothing here checks that they hold the
                    // same number of entries before CB_SynEventTime receives them.
                    List<ushort> eventTypeVec = new List<ushort>();
                    packetBuff.Read(ref eventTypeVec);
                    List<uint> startTimeVec = new List<uint>();
                    packetBuff.Read(ref startTimeVec);
                    List<uint> endTimeVec = new List<uint>();
                    packetBuff.Read(ref endTimeVec);
                    this.CB_SynEventTime(eventTypeVec, startTimeVec, endTimeVec);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DailyReward:
                {
                    // iRewardID is read as a ushort, while the partner and item ids after it are
                    // uint. CB_ShareReward uses the same three-field layout in the same order.
                    ushort iRewardID = 0;
                    packetBuff.Read(ref iRewardID);
                    uint iRewardPartnerID = 0;
                    packetBuff.Read(ref iRewardPartnerID);
                    uint iRewardItemID = 0;
                    packetBuff.Read(ref iRewardItemID);
                    this.CB_DailyReward(iRewardID, iRewardPartnerID, iRewardItemID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynAccount:
                {
                    // The class id must be read before the object because it comes first in the
                    // packet. CreateObject then makes an instance of that class, and the following
                    // Read fills it in.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // CB_SynAccount receives the account typed only as NetObject, whatever
                    // concrete class CreateObject chose for the class id that was read.
                    NetObject account = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref account);
                    this.CB_SynAccount(account);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynPartnerGrp:
                {
                    // One Read consumes the whole group before the flag that follows it. The
                    // flag's position therefore depends on the group being read in full.
                    NetGroup partnerGrp = new NetGroup();
                    packetBuff.Read(ref partnerGrp);
                    bool bNotify = false;
                    packetBuff.Read(ref bNotify);
                    this.CB_SynPartnerGrp(partnerGrp, bNotify);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynItemGrp:
                {
                    // The item sync uses the same group-then-flag layout as the partner sync, and
                    // CB_SynStackItemGrp below repeats it. Only the callback differs.
                    NetGroup itemGrp = new NetGroup();
                    packetBuff.Read(ref itemGrp);
                    bool bNotify = false;
                    packetBuff.Read(ref bNotify);
                    this.CB_SynItemGrp(itemGrp, bNotify);
                }
                break;
            // The mail sync also sends a group followed by one bool.
            case RPC_Player_Enum.RPC_Player_CB_SynMailGrp:
                {
                    NetGroup mailGrp = new NetGroup();
                    packetBuff.Read(ref mailGrp);
                    // Here the trailing flag is bInit rather than bNotify. It is passed straight
                    // through to CB_SynMailGrp, and nothing in Process branches on it.
                    bool bInit = false;
                    packetBuff.Read(ref bInit);
                    this.CB_SynMailGrp(mailGrp, bInit);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynFriendGrp:
                {
                    // The friend, quest history, chapter, card list reward, team formation and
                    // chain battle syncs each carry a single group and nothing else. Each case is
                    // one Read followed by one call.
                    NetGroup friendGrp = new NetGroup();
                    packetBuff.Read(ref friendGrp);
                    this.CB_SynFriendGrp(friendGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynQuestHisGrp:
                {
                    NetGroup questHisGrp = new NetGroup();
                    packetBuff.Read(ref questHisGrp);
                    this.CB_SynQuestHisGrp(questHisGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynStackItemGrp:
                {
                    // The capitalised local name matches the callback's parameter. Only the
                    // position in the packet matters for decoding, not the name.
                    NetGroup StackItemGrp = new NetGroup();
                    packetBuff.Read(ref StackItemGrp);
                    bool bNotify = false;
                    packetBuff.Read(ref bNotify);
                    this.CB_SynStackItemGrp(StackItemGrp, bNotify);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynChapterGrp:
                {
                    NetGroup chapterGrp = new NetGroup();
                    packetBuff.Read(ref chapterGrp);
                    this.CB_SynChapterGrp(chapterGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCardListRewardGrp:
                {
                    NetGroup rewardGrp = new NetGroup();
                    packetBuff.Read(ref rewardGrp);
                    this.CB_SynCardListRewardGrp(rewardGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynTeamFormationGrp:
                {
                    NetGroup teamGrp = new NetGroup();
                    packetBuff.Read(ref teamGrp);
                    this.CB_SynTeamFormationGrp(teamGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynChainBattleGrp:
                {
                    NetGroup chainGrp = new NetGroup();
                    packetBuff.Read(ref chainGrp);
                    this.CB_SynChainBattleGrp(chainGrp);
                }
                break;
            // Two ushorts are read in the order action type, then error key. Both have the same
            // type, so swapping the two Read calls would silently hand CB_ActionError each value
            // in the other's place.
            case RPC_Player_Enum.RPC_Player_CB_ActionError:
                {
                    ushort iActionType = 0;
                    packetBuff.Read(ref iActionType);
                    ushort iErrorKey = 0;
                    packetBuff.Read(ref iErrorKey);
                    this.CB_ActionError(iActionType, iErrorKey);
                }
                break;
            // All five fields are uint, so the order of the Read calls alone decides which value
            // becomes iGroupID, iRewardCount, iItemType, iItemID and iItemCount.
            case RPC_Player_Enum.RPC_Player_CB_GetCardListReward:
                {
                    uint iGroupID = 0;
                    packetBuff.Read(ref iGroupID);
                    uint iRewardCount = 0;
                    packetBuff.Read(ref iRewardCount);
                    uint iItemType = 0;
                    packetBuff.Read(ref iItemType);
                    uint iItemID = 0;
                    packetBuff.Read(ref iItemID);
                    uint iItemCount = 0;
                    packetBuff.Read(ref iItemCount);
                    this.CB_GetCardListReward(iGroupID, iRewardCount, iItemType, iItemID, iItemCount);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DoQuest:
                {
                    // A single result byte is read and passed on unchanged. The other one-byte
                    // result cases below, for name changes, friend requests, guild actions and
                    // country war actions, follow the same pattern.
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_DoQuest(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_PKList:
                {
                    // A fresh NetGroup is made for each packet, so each CB_PKList call gets its
                    // own group instance rather than one reused from an earlier call.
                    NetGroup players = new NetGroup();
                    packetBuff.Read(ref players);
                    this.CB_PKList(players);
                }
                break;
            // This eleven-field layout is shared exactly by CB_JoinCountryWarBattleResult and
            // CB_HelpCountryWarBattleResult. The fields are two groups, the battle type, the
            // target name, a result object preceded by its class id, iBGID, the guild name, the
            // helper uid and character id, then weather and terrain.
            case RPC_Player_Enum.RPC_Player_CB_BattleResult:
                {
                    NetGroup battleUnitData = new NetGroup();
                    packetBuff.Read(ref battleUnitData);
                    NetGroup battleTurnData = new NetGroup();
                    packetBuff.Read(ref battleTurnData);
                    byte iBattleType = 0;
                    packetBuff.Read(ref iBattleType);
                    // Strings start as string.Empty so they count as assigned for the ref
                    // argument. Read then takes whatever string the packet holds at this position.
                    string targetNickName = string.Empty;
                    packetBuff.Read(ref targetNickName);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // The result object's class id is read in the middle of the packet, after the
                    // target name, so this read order is fixed by the fields before it.
                    NetObject battleResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref battleResult);
                    // Helper, weather and terrain ids follow the guild name string, so each of
                    // their positions depends on that string having been read in full.
                    uint iBGID = 0;
                    packetBuff.Read(ref iBGID);
                    string guildName = string.Empty;
                    packetBuff.Read(ref guildName);
                    uint iHelperUID = 0;
                    packetBuff.Read(ref iHelperUID);
                    uint iHelperCharacterID = 0;
                    packetBuff.Read(ref iHelperCharacterID);
                    uint iWeatherID = 0;
                    packetBuff.Read(ref iWeatherID);
                    uint iTerrainID = 0;
                    packetBuff.Read(ref iTerrainID);
                    this.CB_BattleResult(battleUnitData, battleTurnData, iBattleType, targetNickName, battleResult, iBGID, guildName, iHelperUID, iHelperCharacterID, iWeatherID, iTerrainID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_PreFightResult:
                {
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // The pre-fight result is a lone object read with the same two steps as the
                    // account sync: class id, then object.
                    NetObject preFightResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref preFightResult);
                    this.CB_PreFightResult(preFightResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DoFight:
                {
                    // resultCode is a byte, and its value reaches CB_DoFight unchanged. A packet
                    // byte of 3, for example, arrives as resultCode 3, with no mapping applied
                    // here.
                    byte resultCode = 0;
                    packetBuff.Read(ref resultCode);
                    this.CB_DoFight(resultCode);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChangeName:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_ChangeName(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SelectCharacter:
                {
                    // The character id list is passed to CB_SelectCharacter exactly as read,
                    // whether it holds entries or none.
                    List<uint> charSelects = new List<uint>();
                    packetBuff.Read(ref charSelects);
                    this.CB_SelectCharacter(charSelects);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetStartCharacter:
                {
                    // success is declared as a byte, not a bool, so CB_GetStartCharacter gets the
                    // raw value rather than true or false.
                    byte success = 0;
                    packetBuff.Read(ref success);
                    this.CB_GetStartCharacter(success);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_Rewards:
                {
                    // The seven fields are four uints for exp, bonus exp, money and bonus money,
                    // then partner and item ids, then the reward type byte last.
                    // CB_GuildQuestRewards uses a similar order without the money pair.
                    uint exp = 0;
                    packetBuff.Read(ref exp);
                    uint bonusExp = 0;
                    packetBuff.Read(ref bonusExp);
                    uint money = 0;
                    packetBuff.Read(ref money);
                    uint bonusMoney = 0;
                    packetBuff.Read(ref bonusMoney);
                    uint partner_id = 0;
                    packetBuff.Read(ref partner_id);
                    uint item_id = 0;
                    packetBuff.Read(ref item_id);
                    byte reward_type = 0;
                    packetBuff.Read(ref reward_type);
                    this.CB_Rewards(exp, bonusExp, money, bonusMoney, partner_id, item_id, reward_type);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChapterRewards:
                {
                    // The chapter id comes first, then the partner id and item id, all three read
                    // as uint.
                    uint chapterID = 0;
                    packetBuff.Read(ref chapterID);
                    uint partner_id = 0;
                    packetBuff.Read(ref partner_id);
                    uint item_id = 0;
                    packetBuff.Read(ref item_id);
                    this.CB_ChapterRewards(chapterID, partner_id, item_id);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_UpgradeCardResult:
                {
                    // Each of the two objects is preceded by its own class id, so orgInfo and
                    // lastInfo can be created as different classes. objectClassId is reset before
                    // each read.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject orgInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref orgInfo);
                    // The second class id is read only after orgInfo has been consumed. Reading it
                    // earlier would take bytes that belong to the first object.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject lastInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref lastInfo);
                    // The exp list and the flag come after both objects. CB_AwakeCard and
                    // CB_TransformAwakeCard read the same two objects but stop there.
                    List<uint> nextExpList = new List<uint>();
                    packetBuff.Read(ref nextExpList);
                    bool bGreatSuccess = false;
                    packetBuff.Read(ref bGreatSuccess);
                    this.CB_UpgradeCardResult(orgInfo, lastInfo, nextExpList, bGreatSuccess);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_AwakeCard:
                {
                    // The awakening reply uses the same two-object layout as the first half of the
                    // upgrade result, with nothing after it.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject orgInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref orgInfo);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject lastInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref lastInfo);
                    this.CB_AwakeCard(orgInfo, lastInfo);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SellCardResult:
                {
                    // Two uint amounts are read, iMoneyEarn first and iCMoneyEarn second, and
                    // passed in that order.
                    uint iMoneyEarn = 0;
                    packetBuff.Read(ref iMoneyEarn);
                    uint iCMoneyEarn = 0;
                    packetBuff.Read(ref iCMoneyEarn);
                    this.CB_SellCardResult(iMoneyEarn, iCMoneyEarn);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCardDeleteGrp:
                {
                    // Despite the Grp names, these two are plain uint lists rather than NetGroups,
                    // so they use the list overload of Read. The partner list comes before the
                    // item list.
                    List<uint> partnerGrp = new List<uint>();
                    packetBuff.Read(ref partnerGrp);
                    List<uint> itemGrp = new List<uint>();
                    packetBuff.Read(ref itemGrp);
                    this.CB_SynCardDeleteGrp(partnerGrp, itemGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_RequestChargeShopList:
                {
                    // The charge shop list arrives as a single group with no fields around it.
                    NetGroup chargeShopData = new NetGroup();
                    packetBuff.Read(ref chargeShopData);
                    this.CB_RequestChargeShopList(chargeShopData);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_BuyItemsInChangeShop:
                {
                    // The layout is a result byte, the shop id, then two uint lists.
                    // CB_BuyItemsInCopperShop below reads the identical layout for its own shop.
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    uint chargeShopID = 0;
                    packetBuff.Read(ref chargeShopID);
                    List<uint> IDTypeList = new List<uint>();
                    packetBuff.Read(ref IDTypeList);
                    List<uint> IDList = new List<uint>();
                    packetBuff.Read(ref IDList);
                    this.CB_BuyItemsInChangeShop(iResult, chargeShopID, IDTypeList, IDList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_MixProduct:
                {
                    // Two uints are read, the result type before the result id.
                    uint resultType = 0;
                    packetBuff.Read(ref resultType);
                    uint resultID = 0;
                    packetBuff.Read(ref resultID);
                    this.CB_MixProduct(resultType, resultID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_StackItemPKList:
                {
                    // The group comes first and the item id second. The stack item get reply below
                    // carries only an item id.
                    NetGroup accountGrp = new NetGroup();
                    packetBuff.Read(ref accountGrp);
                    uint itemID = 0;
                    packetBuff.Read(ref itemID);
                    this.CB_StackItemPKList(accountGrp, itemID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_StackItemGet:
                {
                    uint itemID = 0;
                    packetBuff.Read(ref itemID);
                    this.CB_StackItemGet(itemID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_MailSent:
                {
                    // sendResult is a ushort, wider than the byte results most other cases read.
                    // Its type here has to stay in step with what the server writes for this
                    // reply.
                    ushort sendResult = 0;
                    packetBuff.Read(ref sendResult);
                    this.CB_MailSent(sendResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DeleteMail:
                {
                    // The id list comes before the success flag. CB_DeleteMail receives the ids
                    // even when success is false, because both are read and passed regardless.
                    List<uint> mailIDs = new List<uint>();
                    packetBuff.Read(ref mailIDs);
                    bool success = false;
                    packetBuff.Read(ref success);
                    this.CB_DeleteMail(mailIDs, success);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetMailAttachment:
                {
                    // The mail id and flag are followed by three uint lists: id types, ids and
                    // stacks. They are passed as separate lists and are not paired or checked
                    // here.
                    uint mailId = 0;
                    packetBuff.Read(ref mailId);
                    bool success = false;
                    packetBuff.Read(ref success);
                    List<uint> idTypeList = new List<uint>();
                    packetBuff.Read(ref idTypeList);
                    List<uint> idList = new List<uint>();
                    packetBuff.Read(ref idList);
                    List<uint> stackList = new List<uint>();
                    packetBuff.Read(ref stackList);
                    this.CB_GetMailAttachment(mailId, success, idTypeList, idList, stackList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SearchOnlinePlayerByLevelRange:
                {
                    // The online player search reply is a single group.
                    NetGroup onlinePlayerList = new NetGroup();
                    packetBuff.Read(ref onlinePlayerList);
                    this.CB_SearchOnlinePlayerByLevelRange(onlinePlayerList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SendFriendRequest:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_SendFriendRequest(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_AcceptFriendRequest:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_AcceptFriendRequest(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DeleteFriend:
                {
                    // Here the flag comes before the target id, unlike most cases, where an id
                    // precedes the result.
                    bool bNotify = false;
                    packetBuff.Read(ref bNotify);
                    uint target_id = 0;
                    packetBuff.Read(ref target_id);
                    this.CB_DeleteFriend(bNotify, target_id);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_PKBattleResult:
                {
                    // Eight fields mix a byte, two bools, four uints and a string. The string sits
                    // fourth, between the money change and the reward item id.
                    byte iBattleType = 0;
                    packetBuff.Read(ref iBattleType);
                    bool bIsWin = false;
                    packetBuff.Read(ref bIsWin);
                    uint iMoneyChange = 0;
                    packetBuff.Read(ref iMoneyChange);
                    // Every field after strEnemyName depends on that string being read in full,
                    // because the reads are strictly sequential.
                    string strEnemyName = string.Empty;
                    packetBuff.Read(ref strEnemyName);
                    uint iRewardItemID = 0;
                    packetBuff.Read(ref iRewardItemID);
                    uint renown = 0;
                    packetBuff.Read(ref renown);
                    uint exp = 0;
                    packetBuff.Read(ref exp);
                    bool canFightAgain = false;
                    packetBuff.Read(ref canFightAgain);
                    this.CB_PKBattleResult(iBattleType, bIsWin, iMoneyChange, strEnemyName, iRewardItemID, renown, exp, canFightAgain);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_CollectionList:
                {
                    // collectionID holds uints and collectionType holds ushorts, so the two lists
                    // are read back to back through different Read overloads.
                    List<uint> collectionID = new List<uint>();
                    packetBuff.Read(ref collectionID);
                    List<ushort> collectionType = new List<ushort>();
                    packetBuff.Read(ref collectionType);
                    this.CB_CollectionList(collectionID, collectionType);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_PingCheck:
                {
                    // Both times are uints, iTime first and iServerTime second. Process does no
                    // arithmetic on them; the callback receives them exactly as read.
                    uint iTime = 0;
                    packetBuff.Read(ref iTime);
                    uint iServerTime = 0;
                    packetBuff.Read(ref iServerTime);
                    this.CB_PingCheck(iTime, iServerTime);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ShareReward:
                {
                    // The share reward reply uses the same ushort, uint, uint layout as
                    // CB_DailyReward.
                    ushort iRewardID = 0;
                    packetBuff.Read(ref iRewardID);
                    uint iRewardPartnerID = 0;
                    packetBuff.Read(ref iRewardPartnerID);
                    uint iRewardItemID = 0;
                    packetBuff.Read(ref iRewardItemID);
                    this.CB_ShareReward(iRewardID, iRewardPartnerID, iRewardItemID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_PerformNewbieAction:
                {
                    // The step is read as a uint and passed on unchanged, including 0.
                    uint iStep = 0;
                    packetBuff.Read(ref iStep);
                    this.CB_PerformNewbieAction(iStep);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetRankingList:
                {
                    // Seven fields end with guildPoint. CB_GetCountryWarRankingList below reads
                    // the same first six and stops, so the two differ by that trailing uint.
                    byte iType = 0;
                    packetBuff.Read(ref iType);
                    uint iCurRanking = 0;
                    packetBuff.Read(ref iCurRanking);
                    uint iLastUpdateTime = 0;
                    packetBuff.Read(ref iLastUpdateTime);
                    uint iRanking = 0;
                    packetBuff.Read(ref iRanking);
                    uint iTotalSize = 0;
                    packetBuff.Read(ref iTotalSize);
                    NetGroup rankGroup = new NetGroup();
                    packetBuff.Read(ref rankGroup);
                    // guildPoint is read after the rank group, so it is only reached once the
                    // whole group has been consumed.
                    uint guildPoint = 0;
                    packetBuff.Read(ref guildPoint);
                    this.CB_GetRankingList(iType, iCurRanking, iLastUpdateTime, iRanking, iTotalSize, rankGroup, guildPoint);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetReviewReward:
                {
                    bool bSuccess = false;
                    packetBuff.Read(ref bSuccess);
                    this.CB_GetReviewReward(bSuccess);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ResetStoryChapter:
                {
                    // The chapter id comes before the success flag.
                    uint iChapterID = 0;
                    packetBuff.Read(ref iChapterID);
                    bool bSuccess = false;
                    packetBuff.Read(ref bSuccess);
                    this.CB_ResetStoryChapter(iChapterID, bSuccess);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_RandomEnemyList:
                {
                    // weatherId is read before terrainId here, while CB_GetRandomEnemyDetail below
                    // reads terrainId first. Each case follows its own packet order, so the two
                    // must not be aligned with each other.
                    NetGroup reGroup = new NetGroup();
                    packetBuff.Read(ref reGroup);
                    bool bIsFullList = false;
                    packetBuff.Read(ref bIsFullList);
                    uint weatherId = 0;
                    packetBuff.Read(ref weatherId);
                    uint terrainId = 0;
                    packetBuff.Read(ref terrainId);
                    this.CB_RandomEnemyList(reGroup, bIsFullList, weatherId, terrainId);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetRandomEnemyDetail:
                {
                    // The uid comes first and the record group second, then terrainId before
                    // weatherId, matching this callback's parameter order.
                    uint iRandomEnemyUID = 0;
                    packetBuff.Read(ref iRandomEnemyUID);
                    NetGroup reRecordGroup = new NetGroup();
                    packetBuff.Read(ref reRecordGroup);
                    uint terrainId = 0;
                    packetBuff.Read(ref terrainId);
                    uint weatherId = 0;
                    packetBuff.Read(ref weatherId);
                    this.CB_GetRandomEnemyDetail(iRandomEnemyUID, reRecordGroup, terrainId, weatherId);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DoAttackRandomEnemy:
                {
                    // The enemy uid is read before the result byte.
                    uint iRandomEnemyUID = 0;
                    packetBuff.Read(ref iRandomEnemyUID);
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_DoAttackRandomEnemy(iRandomEnemyUID, iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_RefreshGMoney:
                {
                    // This reply has no payload: the id alone triggers the callback, so nothing is
                    // read from packetBuff.
                    this.CB_RefreshGMoney();
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynNoGuild:
                {
                    // This reply is also payload-free, like CB_RefreshGMoney.
                    this.CB_SynNoGuild();
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynGuild:
                {
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // The guild arrives as a single object preceded by its class id, the same two
                    // steps used for the account.
                    NetObject pGuild = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref pGuild);
                    this.CB_SynGuild(pGuild);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynGuildMember:
                {
                    // The type byte precedes the member group.
                    byte iType = 0;
                    packetBuff.Read(ref iType);
                    NetGroup memberGrp = new NetGroup();
                    packetBuff.Read(ref memberGrp);
                    this.CB_SynGuildMember(iType, memberGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynGuildItemList:
                {
                    // Item ids come first and cool downs second, as two separate uint lists.
                    List<uint> itemIDVec = new List<uint>();
                    packetBuff.Read(ref itemIDVec);
                    List<uint> coolDownVec = new List<uint>();
                    packetBuff.Read(ref coolDownVec);
                    this.CB_SynGuildItemList(itemIDVec, coolDownVec);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildDoQuest:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_GuildDoQuest(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildQuestRewards:
                {
                    // Five fields are read: two uints for guild exp and its bonus, then the
                    // partner id and item id, and the reward type byte last.
                    uint guildExp = 0;
                    packetBuff.Read(ref guildExp);
                    uint bonusGuildExp = 0;
                    packetBuff.Read(ref bonusGuildExp);
                    uint partner_id = 0;
                    packetBuff.Read(ref partner_id);
                    uint item_id = 0;
                    packetBuff.Read(ref item_id);
                    byte rewardType = 0;
                    packetBuff.Read(ref rewardType);
                    this.CB_GuildQuestRewards(guildExp, bonusGuildExp, partner_id, item_id, rewardType);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildCreate:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildCreate(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildSearch:
                {
                    // The fields are the rank, the total size, the guild group and the current
                    // apply uid. CB_GuildSearchByCountryWar reads the same four in the same order.
                    uint iRank = 0;
                    packetBuff.Read(ref iRank);
                    uint iTotalSize = 0;
                    packetBuff.Read(ref iTotalSize);
                    NetGroup guildGrp = new NetGroup();
                    packetBuff.Read(ref guildGrp);
                    uint iCurApplyUID = 0;
                    packetBuff.Read(ref iCurApplyUID);
                    this.CB_GuildSearch(iRank, iTotalSize, guildGrp, iCurApplyUID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildApply:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildApply(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildHistory:
                {
                    // The last message number is read before the history group.
                    uint iLastMsgNo = 0;
                    packetBuff.Read(ref iLastMsgNo);
                    NetGroup histGrp = new NetGroup();
                    packetBuff.Read(ref histGrp);
                    this.CB_GuildHistory(iLastMsgNo, histGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildMemberFunction:
                {
                    // The target id is a uint, followed by two bytes, action before result. Both
                    // bytes have the same type, so only the read order keeps them apart.
                    uint iTargetID = 0;
                    packetBuff.Read(ref iTargetID);
                    byte iAction = 0;
                    packetBuff.Read(ref iAction);
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildMemberFunction(iTargetID, iAction, iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildEditInfoMsg:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildEditInfoMsg(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildEditPost:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildEditPost(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildSendChatMsg:
                {
                    // One type byte is followed by three lists: times as uints, then names and
                    // messages as strings.
                    byte iType = 0;
                    packetBuff.Read(ref iType);
                    List<uint> timeVec = new List<uint>();
                    packetBuff.Read(ref timeVec);
                    List<string> nameVec = new List<string>();
                    packetBuff.Read(ref nameVec);
                    List<string> msgVec = new List<string>();
                    packetBuff.Read(ref msgVec);
                    this.CB_GuildSendChatMsg(iType, timeVec, nameVec, msgVec);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildItemBuy:
                {
                    // The fields are a result byte, the item id, two uint lists, then coolDown
                    // last. This extends the shop purchase layout with one trailing uint.
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    uint iItemID = 0;
                    packetBuff.Read(ref iItemID);
                    List<uint> IDTypeList = new List<uint>();
                    packetBuff.Read(ref IDTypeList);
                    List<uint> IDList = new List<uint>();
                    packetBuff.Read(ref IDList);
                    uint coolDown = 0;
                    packetBuff.Read(ref coolDown);
                    this.CB_GuildItemBuy(iResult, iItemID, IDTypeList, IDList, coolDown);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildGetApplyList:
                {
                    NetGroup applyGrp = new NetGroup();
                    packetBuff.Read(ref applyGrp);
                    this.CB_GuildGetApplyList(applyGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildActivateBuff:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildActivateBuff(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildRerollBuff:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildRerollBuff(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildChangeDefPost:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildChangeDefPost(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildGetBattleTargetList:
                {
                    NetGroup pTargetGuildList = new NetGroup();
                    packetBuff.Read(ref pTargetGuildList);
                    this.CB_GuildGetBattleTargetList(pTargetGuildList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildDeclareBattle:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_GuildDeclareBattle(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildBattleAttack:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    // iResGet is read as a uint after the result byte.
                    uint iResGet = 0;
                    packetBuff.Read(ref iResGet);
                    this.CB_GuildBattleAttack(iResult, iResGet);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildGetBattleHistory:
                {
                    NetGroup battleHistoryGrp = new NetGroup();
                    packetBuff.Read(ref battleHistoryGrp);
                    this.CB_GuildGetBattleHistory(battleHistoryGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetHelper:
                {
                    // Three lists come first, ids, names and character ids, followed by a single
                    // uint for iGeneralSkill.
                    List<uint> helperIDVec = new List<uint>();
                    packetBuff.Read(ref helperIDVec);
                    List<string> helperNameVec = new List<string>();
                    packetBuff.Read(ref helperNameVec);
                    List<uint> helperCharacterIDVec = new List<uint>();
                    packetBuff.Read(ref helperCharacterIDVec);
                    uint iGeneralSkill = 0;
                    packetBuff.Read(ref iGeneralSkill);
                    this.CB_GetHelper(helperIDVec, helperNameVec, helperCharacterIDVec, iGeneralSkill);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SetEnableDefendTeam:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_SetEnableDefendTeam(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DoChallengeQuest:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    this.CB_DoChallengeQuest(result);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChallengeQuestRewards:
                {
                    // Here the reward type byte comes first, unlike CB_Rewards, where it is read
                    // last.
                    byte iRewardType = 0;
                    packetBuff.Read(ref iRewardType);
                    uint iRewardID = 0;
                    packetBuff.Read(ref iRewardID);
                    uint iRewardCount = 0;
                    packetBuff.Read(ref iRewardCount);
                    this.CB_ChallengeQuestRewards(iRewardType, iRewardID, iRewardCount);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_AddExtraAttribute:
                {
                    byte result = 0;
                    packetBuff.Read(ref result);
                    // The result byte comes before partnerUID.
                    uint partnerUID = 0;
                    packetBuff.Read(ref partnerUID);
                    this.CB_AddExtraAttribute(result, partnerUID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_DoChainBattle:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_DoChainBattle(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChainBattleSummary:
                {
                    // Two scores are read, the previous highest before the ending score.
                    uint iLastHighestScore = 0;
                    packetBuff.Read(ref iLastHighestScore);
                    uint iEndingScore = 0;
                    packetBuff.Read(ref iEndingScore);
                    this.CB_ChainBattleSummary(iLastHighestScore, iEndingScore);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ResetChainBattle:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ResetChainBattle(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChainBattleRecover:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ChainBattleRecover(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChainBattleAddAttrib:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ChainBattleAddAttrib(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChainBattleTurnResult:
                {
                    // This layout has seven fields with the two groups last. CB_BattleResult puts
                    // its groups first, so the two layouts differ even though they share field
                    // names.
                    uint iCBUID = 0;
                    packetBuff.Read(ref iCBUID);
                    byte iBattleType = 0;
                    packetBuff.Read(ref iBattleType);
                    uint iWaveNum = 0;
                    packetBuff.Read(ref iWaveNum);
                    string targetNickName = string.Empty;
                    packetBuff.Read(ref targetNickName);
                    uint iBGID = 0;
                    packetBuff.Read(ref iBGID);
                    // The unit group must be read before the turn group, as in every battle layout
                    // in this switch.
                    NetGroup battleUnitData = new NetGroup();
                    packetBuff.Read(ref battleUnitData);
                    NetGroup battleTurnData = new NetGroup();
                    packetBuff.Read(ref battleTurnData);
                    this.CB_ChainBattleTurnResult(iCBUID, iBattleType, iWaveNum, targetNickName, iBGID, battleUnitData, battleTurnData);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChainBattleResult:
                {
                    uint iCBUID = 0;
                    packetBuff.Read(ref iCBUID);
                    uint iTotalWave = 0;
                    packetBuff.Read(ref iTotalWave);
                    // The result object is read third, after two uints and before the team name
                    // string.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject battleResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref battleResult);
                    string targetTeamName = string.Empty;
                    packetBuff.Read(ref targetTeamName);
                    this.CB_ChainBattleResult(iCBUID, iTotalWave, battleResult, targetTeamName);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_TransformAwakeCard:
                {
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // The transform reply uses the same two-object layout as CB_AwakeCard.
                    NetObject orgInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref orgInfo);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject lastInfo = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref lastInfo);
                    this.CB_TransformAwakeCard(orgInfo, lastInfo);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ConvertAccountInfo:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ConvertAccountInfo(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetCountryWarTownStatusAndReserve:
                {
                    // Three objects are read here, each preceded by its own class id.
                    // objectClassId is reset before each of them.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject reserveResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref reserveResult);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject attackReserve = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref attackReserve);
                    // guildScore sits between the second and third objects, so it has to be read
                    // before the third class id.
                    uint guildScore = 0;
                    packetBuff.Read(ref guildScore);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject randomEnemy = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref randomEnemy);
                    this.CB_GetCountryWarTownStatusAndReserve(reserveResult, attackReserve, guildScore, randomEnemy);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChangeBaseCity:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ChangeBaseCity(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChangeGuardMember:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ChangeGuardMember(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_CountryWarTimeRecover:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_CountryWarTimeRecover(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_JoinCountryWarBattle:
                {
                    // The result byte comes before the reserve object's class id, and guildScore
                    // follows the object. CB_HelpCountryWarBattle reads the identical three
                    // fields.
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject reserve = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref reserve);
                    uint guildScore = 0;
                    packetBuff.Read(ref guildScore);
                    this.CB_JoinCountryWarBattle(iResult, reserve, guildScore);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_JoinCountryWarBattleResult:
                {
                    // The same eleven fields are read in the same order as CB_BattleResult.
                    NetGroup battleUnitData = new NetGroup();
                    packetBuff.Read(ref battleUnitData);
                    NetGroup battleTurnData = new NetGroup();
                    packetBuff.Read(ref battleTurnData);
                    byte iBattleType = 0;
                    packetBuff.Read(ref iBattleType);
                    string targetNickName = string.Empty;
                    packetBuff.Read(ref targetNickName);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject battleResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref battleResult);
                    uint iBGID = 0;
                    packetBuff.Read(ref iBGID);
                    string guildName = string.Empty;
                    packetBuff.Read(ref guildName);
                    uint iHelperUID = 0;
                    packetBuff.Read(ref iHelperUID);
                    uint iHelperCharacterID = 0;
                    packetBuff.Read(ref iHelperCharacterID);
                    uint iWeatherID = 0;
                    packetBuff.Read(ref iWeatherID);
                    uint iTerrainID = 0;
                    packetBuff.Read(ref iTerrainID);
                    this.CB_JoinCountryWarBattleResult(battleUnitData, battleTurnData, iBattleType, targetNickName, battleResult, iBGID, guildName, iHelperUID, iHelperCharacterID, iWeatherID, iTerrainID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_AddCountryWarSupply:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    // The supply count is read after the result byte and before the object.
                    uint supplyCount = 0;
                    packetBuff.Read(ref supplyCount);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject reserveResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref reserveResult);
                    this.CB_AddCountryWarSupply(iResult, supplyCount, reserveResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_HelpCountryWarBattle:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    // The help reply repeats the join reply's layout: result, class id, reserve
                    // object, guildScore.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject reserve = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref reserve);
                    uint guildScore = 0;
                    packetBuff.Read(ref guildScore);
                    this.CB_HelpCountryWarBattle(iResult, reserve, guildScore);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_HelpCountryWarBattleResult:
                {
                    NetGroup battleUnitData = new NetGroup();
                    packetBuff.Read(ref battleUnitData);
                    NetGroup battleTurnData = new NetGroup();
                    packetBuff.Read(ref battleTurnData);
                    byte iBattleType = 0;
                    packetBuff.Read(ref iBattleType);
                    string targetNickName = string.Empty;
                    packetBuff.Read(ref targetNickName);
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject battleResult = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref battleResult);
                    uint iBGID = 0;
                    packetBuff.Read(ref iBGID);
                    string guildName = string.Empty;
                    packetBuff.Read(ref guildName);
                    uint iHelperUID = 0;
                    packetBuff.Read(ref iHelperUID);
                    uint iHelperCharacterID = 0;
                    packetBuff.Read(ref iHelperCharacterID);
                    uint iWeatherID = 0;
                    packetBuff.Read(ref iWeatherID);
                    uint iTerrainID = 0;
                    packetBuff.Read(ref iTerrainID);
                    this.CB_HelpCountryWarBattleResult(battleUnitData, battleTurnData, iBattleType, targetNickName, battleResult, iBGID, guildName, iHelperUID, iHelperCharacterID, iWeatherID, iTerrainID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetGuildMissionList:
                {
                    // The mission list is a single uint list passed on as read.
                    List<uint> missionList = new List<uint>();
                    packetBuff.Read(ref missionList);
                    this.CB_GetGuildMissionList(missionList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_CountrywarContBattle:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_CountrywarContBattle(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_CountryWarBattleSummarize:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    // The result byte is followed by guildScore as a uint.
                    uint guildScore = 0;
                    packetBuff.Read(ref guildScore);
                    this.CB_CountryWarBattleSummarize(iResult, guildScore);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCountryWarStatus:
                {
                    // The flag comes first and the section end time second, read as a uint.
                    bool isCountryPeriod = false;
                    packetBuff.Read(ref isCountryPeriod);
                    uint currentSectionEndtime = 0;
                    packetBuff.Read(ref currentSectionEndtime);
                    this.CB_SynCountryWarStatus(isCountryPeriod, currentSectionEndtime);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetCountryWarTownReward:
                {
                    List<uint> rewardList = new List<uint>();
                    packetBuff.Read(ref rewardList);
                    this.CB_GetCountryWarTownReward(rewardList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetCountryWarRankingList:
                {
                    // Six fields, identical to the start of CB_GetRankingList but without the
                    // trailing guildPoint.
                    byte iType = 0;
                    packetBuff.Read(ref iType);
                    uint iCurRanking = 0;
                    packetBuff.Read(ref iCurRanking);
                    uint iLastUpdateTime = 0;
                    packetBuff.Read(ref iLastUpdateTime);
                    uint iRanking = 0;
                    packetBuff.Read(ref iRanking);
                    uint iTotalSize = 0;
                    packetBuff.Read(ref iTotalSize);
                    NetGroup rankGroup = new NetGroup();
                    packetBuff.Read(ref rankGroup);
                    this.CB_GetCountryWarRankingList(iType, iCurRanking, iLastUpdateTime, iRanking, iTotalSize, rankGroup);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GuildSearchByCountryWar:
                {
                    // The four fields are read in the same order as in CB_GuildSearch.
                    uint iRank = 0;
                    packetBuff.Read(ref iRank);
                    uint iTotalSize = 0;
                    packetBuff.Read(ref iTotalSize);
                    NetGroup guildGrp = new NetGroup();
                    packetBuff.Read(ref guildGrp);
                    uint iCurApplyUID = 0;
                    packetBuff.Read(ref iCurApplyUID);
                    this.CB_GuildSearchByCountryWar(iRank, iTotalSize, guildGrp, iCurApplyUID);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetAllOccupyingTown:
                {
                    List<uint> townList = new List<uint>();
                    packetBuff.Read(ref townList);
                    this.CB_GetAllOccupyingTown(townList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetAllMemberInGuard:
                {
                    // Two uint lists are read, member ids before town ids, and passed without
                    // pairing.
                    List<uint> memberIdList = new List<uint>();
                    packetBuff.Read(ref memberIdList);
                    List<uint> townIdList = new List<uint>();
                    packetBuff.Read(ref townIdList);
                    this.CB_GetAllMemberInGuard(memberIdList, townIdList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_RefreshTowns:
                {
                    // Two groups are read, towns before statuses.
                    NetGroup townList = new NetGroup();
                    packetBuff.Read(ref townList);
                    NetGroup statusList = new NetGroup();
                    packetBuff.Read(ref statusList);
                    this.CB_RefreshTowns(townList, statusList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_GetCountryWarRandomEnemyDetail:
                {
                    // This matches CB_GetRandomEnemyDetail without its terrain and weather fields:
                    // only the uid and the record group.
                    uint iRandomEnemyUID = 0;
                    packetBuff.Read(ref iRandomEnemyUID);
                    NetGroup reRecordGroup = new NetGroup();
                    packetBuff.Read(ref reRecordGroup);
                    this.CB_GetCountryWarRandomEnemyDetail(iRandomEnemyUID, reRecordGroup);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCountryWarStatusGrp:
                {
                    NetGroup statusGrp = new NetGroup();
                    packetBuff.Read(ref statusGrp);
                    this.CB_SynCountryWarStatusGrp(statusGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCountryWarCityGrp:
                {
                    NetGroup cityBattleGrp = new NetGroup();
                    packetBuff.Read(ref cityBattleGrp);
                    this.CB_SynCountryWarCityGrp(cityBattleGrp);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_UpdateCountryWarCity:
                {
                    // The city object is followed by a uint score.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject city = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref city);
                    uint currentGuildScore = 0;
                    packetBuff.Read(ref currentGuildScore);
                    this.CB_UpdateCountryWarCity(city, currentGuildScore);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_UpdateCountryWarStatus:
                {
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject status = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref status);
                    this.CB_UpdateCountryWarStatus(status);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SynCountryWarRandomEnemy:
                {
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    // The enemy object is read first, with its class id just before it.
                    NetObject randomEnemy = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref randomEnemy);
                    // isInit follows the object, so it can only be read once the object has been
                    // consumed.
                    bool isInit = false;
                    packetBuff.Read(ref isInit);
                    this.CB_SynCountryWarRandomEnemy(randomEnemy, isInit);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_RequestCopperShopList:
                {
                    // One group is followed by three uint lists: item ids, cool downs and
                    // remaining counts.
                    NetGroup copperShopData = new NetGroup();
                    packetBuff.Read(ref copperShopData);
                    List<uint> itemIDVec = new List<uint>();
                    packetBuff.Read(ref itemIDVec);
                    List<uint> coolDownVec = new List<uint>();
                    packetBuff.Read(ref coolDownVec);
                    List<uint> remainCountVec = new List<uint>();
                    packetBuff.Read(ref remainCountVec);
                    this.CB_RequestCopperShopList(copperShopData, itemIDVec, coolDownVec, remainCountVec);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_BuyItemsInCopperShop:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    // The layout is the same as the charge shop purchase reply: result, shop id,
                    // then two uint lists.
                    uint copperShopID = 0;
                    packetBuff.Read(ref copperShopID);
                    List<uint> IDTypeList = new List<uint>();
                    packetBuff.Read(ref IDTypeList);
                    List<uint> IDList = new List<uint>();
                    packetBuff.Read(ref IDList);
                    this.CB_BuyItemsInCopperShop(iResult, copperShopID, IDTypeList, IDList);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_ChangeTeamAsMainTeam:
                {
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_ChangeTeamAsMainTeam(iResult);
                }
                break;
            case RPC_Player_Enum.RPC_Player_CB_SellItemsInCopperShop:
                {
                    // The copper shop sell reply carries a single result byte.
                    byte iResult = 0;
                    packetBuff.Read(ref iResult);
                    this.CB_SellItemsInCopperShop(iResult);
                }
                break;
            // The request ids RPC_Player_GetRankingList and RPC_Player_GetCountryWarStatus have no
            // case either, so a packet carrying either one also ends here.
            default:
                break;
        }
    }

    /// <summary>
    /// The player carries no field groups, so an update reads nothing after the mask.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff)
    {
    }

    /// <summary>
    /// Each abstract CB_ method takes its parameters in the order Process reads them. Changing a
    /// signature therefore means changing the matching case's reads and call together, and every
    /// concrete subclass must override it.
    /// </summary>
    public abstract void CB_IAPResult(uint itemID);
    public abstract void CB_SynEventTime(List<ushort> eventTypeVec, List<uint> startTimeVec, List<uint> endTimeVec);
    public abstract void CB_DailyReward(ushort iRewardID, uint iRewardPartnerID, uint iRewardItemID);
    /// <summary>
    /// The account is typed as NetObject because Process creates it from a class id it reads at run
    /// time.
    /// </summary>
    public abstract void CB_SynAccount(NetObject account);
    public abstract void CB_SynPartnerGrp(NetGroup partnerGrp, bool bNotify);
    public abstract void CB_SynItemGrp(NetGroup itemGrp, bool bNotify);
    public abstract void CB_SynMailGrp(NetGroup mailGrp, bool bInit);
    public abstract void CB_SynFriendGrp(NetGroup friendGrp);
    public abstract void CB_SynQuestHisGrp(NetGroup questHisGrp);
    public abstract void CB_SynStackItemGrp(NetGroup StackItemGrp, bool bNotify);
    public abstract void CB_SynChapterGrp(NetGroup chapterGrp);
    public abstract void CB_SynCardListRewardGrp(NetGroup rewardGrp);
    public abstract void CB_SynTeamFormationGrp(NetGroup teamGrp);
    public abstract void CB_SynChainBattleGrp(NetGroup chainGrp);
    public abstract void CB_ActionError(ushort iActionType, ushort iErrorKey);
    public abstract void CB_GetCardListReward(uint iGroupID, uint iRewardCount, uint iItemType, uint iItemID, uint iItemCount);
    public abstract void CB_DoQuest(byte result);
    public abstract void CB_PKList(NetGroup players);
    /// <summary>
    /// This callback has eleven parameters, and CB_JoinCountryWarBattleResult and
    /// CB_HelpCountryWarBattleResult declare the same list.
    /// </summary>
    public abstract void CB_BattleResult(NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, string targetNickName, NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID, uint iWeatherID, uint iTerrainID);
    public abstract void CB_PreFightResult(NetObject preFightResult);
    public abstract void CB_DoFight(byte resultCode);
    public abstract void CB_ChangeName(byte result);
    public abstract void CB_SelectCharacter(List<uint> charSelects);
    public abstract void CB_GetStartCharacter(byte success);
    public abstract void CB_Rewards(uint exp, uint bonusExp, uint money, uint bonusMoney, uint partner_id, uint item_id, byte reward_type);
    public abstract void CB_ChapterRewards(uint chapterID, uint partner_id, uint item_id);
    /// <summary>
    /// orgInfo and lastInfo each come from their own class id in the packet, so they need not be
    /// the same concrete class.
    /// </summary>
    public abstract void CB_UpgradeCardResult(NetObject orgInfo, NetObject lastInfo, List<uint> nextExpList, bool bGreatSuccess);
    public abstract void CB_AwakeCard(NetObject orgInfo, NetObject lastInfo);
    public abstract void CB_SellCardResult(uint iMoneyEarn, uint iCMoneyEarn);
    /// <summary>
    /// Both parameters are uint lists, not NetGroups, despite their names.
    /// </summary>
    public abstract void CB_SynCardDeleteGrp(List<uint> partnerGrp, List<uint> itemGrp);
    public abstract void CB_RequestChargeShopList(NetGroup chargeShopData);
    public abstract void CB_BuyItemsInChangeShop(byte iResult, uint chargeShopID, List<uint> IDTypeList, List<uint> IDList);
    public abstract void CB_MixProduct(uint resultType, uint resultID);
    public abstract void CB_StackItemPKList(NetGroup accountGrp, uint itemID);
    public abstract void CB_StackItemGet(uint itemID);
    public abstract void CB_MailSent(ushort sendResult);
    public abstract void CB_DeleteMail(List<uint> mailIDs, bool success);
    public abstract void CB_GetMailAttachment(uint mailId, bool success, List<uint> idTypeList, List<uint> idList, List<uint> stackList);
    public abstract void CB_SearchOnlinePlayerByLevelRange(NetGroup onlinePlayerList);
    public abstract void CB_SendFriendRequest(byte result);
    public abstract void CB_AcceptFriendRequest(byte result);
    public abstract void CB_DeleteFriend(bool bNotify, uint target_id);
    public abstract void CB_PKBattleResult(byte iBattleType, bool bIsWin, uint iMoneyChange, string strEnemyName, uint iRewardItemID, uint renown, uint exp, bool canFightAgain);
    public abstract void CB_CollectionList(List<uint> collectionID, List<ushort> collectionType);
    public abstract void CB_PingCheck(uint iTime, uint iServerTime);
    public abstract void CB_ShareReward(ushort iRewardID, uint iRewardPartnerID, uint iRewardItemID);
    /// <summary>
    /// Declaration order here has no effect on dispatch, which goes by the case labels in Process.
    /// </summary>
    public abstract void CB_PerformNewbieAction(uint iStep);

    /// <summary>
    /// Asks for one page of a ranking. PanelRankList asks with rank 0 for the page holding
    /// the player's own rank and with 1 for the top page.
    /// </summary>
    public void GetRankingList(byte type, uint rank)
    {
        // Each call builds its own buffer from PacketBuff.CreateInstance, so this request writes
        // into no buffer that Process reads from.
        PacketBuff packetBuff = PacketBuff.CreateInstance();
        // The header carries the request id that _AddRpcEnum also registers.
        packetBuff.WritePackHeader((ushort)RPC_Player_Enum.RPC_Player_GetRankingList);
        // The type byte is written before the rank uint, and this order must match what the
        // receiving side reads.
        packetBuff.Write(type);
        packetBuff.Write(rank);
        // The size is written only after both fields, so any field added later must go before this
        // call.
        packetBuff.WritePackSize();
        // The finished packet goes out through the global socket, and nothing is returned to the
        // caller.
        Main.gGlobal.gSocketTCP.RPCSend(packetBuff, true);
    }

    /// <summary>
    /// This callback has seven parameters with guildPoint last, one more than
    /// CB_GetCountryWarRankingList.
    /// </summary>
    public abstract void CB_GetRankingList(byte iType, uint iCurRanking, uint iLastUpdateTime, uint iRanking, uint iTotalSize, NetGroup rankGroup, uint guildPoint);
    public abstract void CB_GetReviewReward(bool bSuccess);
    public abstract void CB_ResetStoryChapter(uint iChapterID, bool bSuccess);
    public abstract void CB_RandomEnemyList(NetGroup reGroup, bool bIsFullList, uint weatherId, uint terrainId);
    public abstract void CB_GetRandomEnemyDetail(uint iRandomEnemyUID, NetGroup reRecordGroup, uint terrainId, uint weatherId);
    public abstract void CB_DoAttackRandomEnemy(uint iRandomEnemyUID, byte iResult);
    /// <summary>
    /// This callback and CB_SynNoGuild take no parameters, matching their payload-free cases in
    /// Process.
    /// </summary>
    public abstract void CB_RefreshGMoney();
    public abstract void CB_SynNoGuild();
    public abstract void CB_SynGuild(NetObject pGuild);
    public abstract void CB_SynGuildMember(byte iType, NetGroup memberGrp);
    public abstract void CB_SynGuildItemList(List<uint> itemIDVec, List<uint> coolDownVec);
    public abstract void CB_GuildDoQuest(byte result);
    public abstract void CB_GuildQuestRewards(uint guildExp, uint bonusGuildExp, uint partner_id, uint item_id, byte rewardType);
    public abstract void CB_GuildCreate(byte iResult);
    public abstract void CB_GuildSearch(uint iRank, uint iTotalSize, NetGroup guildGrp, uint iCurApplyUID);
    public abstract void CB_GuildApply(byte iResult);
    public abstract void CB_GuildHistory(uint iLastMsgNo, NetGroup histGrp);
    public abstract void CB_GuildMemberFunction(uint iTargetID, byte iAction, byte iResult);
    public abstract void CB_GuildEditInfoMsg(byte iResult);
    public abstract void CB_GuildEditPost(byte iResult);
    /// <summary>
    /// The times, names and messages arrive as three separate lists in that order.
    /// </summary>
    public abstract void CB_GuildSendChatMsg(byte iType, List<uint> timeVec, List<string> nameVec, List<string> msgVec);
    public abstract void CB_GuildItemBuy(byte iResult, uint iItemID, List<uint> IDTypeList, List<uint> IDList, uint coolDown);
    public abstract void CB_GuildGetApplyList(NetGroup applyGrp);
    public abstract void CB_GuildActivateBuff(byte iResult);
    public abstract void CB_GuildRerollBuff(byte iResult);
    public abstract void CB_GuildChangeDefPost(byte iResult);
    public abstract void CB_GuildGetBattleTargetList(NetGroup pTargetGuildList);
    public abstract void CB_GuildDeclareBattle(byte iResult);
    public abstract void CB_GuildBattleAttack(byte iResult, uint iResGet);
    public abstract void CB_GuildGetBattleHistory(NetGroup battleHistoryGrp);
    public abstract void CB_GetHelper(List<uint> helperIDVec, List<string> helperNameVec, List<uint> helperCharacterIDVec, uint iGeneralSkill);
    public abstract void CB_SetEnableDefendTeam(byte iResult);
    public abstract void CB_DoChallengeQuest(byte result);
    public abstract void CB_ChallengeQuestRewards(byte iRewardType, uint iRewardID, uint iRewardCount);
    public abstract void CB_AddExtraAttribute(byte result, uint partnerUID);
    public abstract void CB_DoChainBattle(byte iResult);
    public abstract void CB_ChainBattleSummary(uint iLastHighestScore, uint iEndingScore);
    public abstract void CB_ResetChainBattle(byte iResult);
    public abstract void CB_ChainBattleRecover(byte iResult);
    public abstract void CB_ChainBattleAddAttrib(byte iResult);
    /// <summary>
    /// The two groups are the last parameters here, matching where Process reads them for this
    /// reply.
    /// </summary>
    public abstract void CB_ChainBattleTurnResult(uint iCBUID, byte iBattleType, uint iWaveNum, string targetNickName, uint iBGID, NetGroup battleUnitData, NetGroup battleTurnData);
    public abstract void CB_ChainBattleResult(uint iCBUID, uint iTotalWave, NetObject battleResult, string targetTeamName);
    public abstract void CB_TransformAwakeCard(NetObject orgInfo, NetObject lastInfo);
    public abstract void CB_ConvertAccountInfo(byte iResult);
    /// <summary>
    /// Three NetObjects and one uint arrive in packet order, with guildScore third.
    /// </summary>
    public abstract void CB_GetCountryWarTownStatusAndReserve(NetObject reserveResult, NetObject attackReserve, uint guildScore, NetObject randomEnemy);
    public abstract void CB_ChangeBaseCity(byte iResult);
    public abstract void CB_ChangeGuardMember(byte iResult);
    public abstract void CB_CountryWarTimeRecover(byte iResult);
    public abstract void CB_JoinCountryWarBattle(byte iResult, NetObject reserve, uint guildScore);
    public abstract void CB_JoinCountryWarBattleResult(NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, string targetNickName, NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID, uint iWeatherID, uint iTerrainID);
    public abstract void CB_AddCountryWarSupply(byte iResult, uint supplyCount, NetObject reserveResult);
    public abstract void CB_HelpCountryWarBattle(byte iResult, NetObject reserve, uint guildScore);
    public abstract void CB_HelpCountryWarBattleResult(NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, string targetNickName, NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID, uint iWeatherID, uint iTerrainID);
    public abstract void CB_GetGuildMissionList(List<uint> missionList);
    public abstract void CB_CountrywarContBattle(byte iResult);
    public abstract void CB_CountryWarBattleSummarize(byte iResult, uint guildScore);
    /// <summary>
    /// The period flag and the section end time are passed as read.
    /// </summary>
    public abstract void CB_SynCountryWarStatus(bool isCountryPeriod, uint currentSectionEndtime);

    /// <summary>
    /// Asks for the country war period again. The reply arrives as CB_SynCountryWarStatus.
    /// </summary>
    public void GetCountryWarStatus()
    {
        // The build steps are the same as in GetRankingList with no payload: the header, then the
        // size, then the send.
        PacketBuff packetBuff = PacketBuff.CreateInstance();
        packetBuff.WritePackHeader((ushort)RPC_Player_Enum.RPC_Player_GetCountryWarStatus);
        // With nothing between header and size, the packet holds only the id and its size.
        packetBuff.WritePackSize();
        Main.gGlobal.gSocketTCP.RPCSend(packetBuff, true);
    }

    /// <summary>
    /// The reward list is a single uint list.
    /// </summary>
    public abstract void CB_GetCountryWarTownReward(List<uint> rewardList);
    /// <summary>
    /// This callback has six parameters, the ranking layout without guildPoint.
    /// </summary>
    public abstract void CB_GetCountryWarRankingList(byte iType, uint iCurRanking, uint iLastUpdateTime, uint iRanking, uint iTotalSize, NetGroup rankGroup);
    public abstract void CB_GuildSearchByCountryWar(uint iRank, uint iTotalSize, NetGroup guildGrp, uint iCurApplyUID);
    public abstract void CB_GetAllOccupyingTown(List<uint> townList);
    public abstract void CB_GetAllMemberInGuard(List<uint> memberIdList, List<uint> townIdList);
    public abstract void CB_RefreshTowns(NetGroup townList, NetGroup statusList);
    public abstract void CB_GetCountryWarRandomEnemyDetail(uint iRandomEnemyUID, NetGroup reRecordGroup);
    public abstract void CB_SynCountryWarStatusGrp(NetGroup statusGrp);
    public abstract void CB_SynCountryWarCityGrp(NetGroup cityBattleGrp);
    /// <summary>
    /// The city arrives as a NetObject together with the current guild score.
    /// </summary>
    public abstract void CB_UpdateCountryWarCity(NetObject city, uint currentGuildScore);
    public abstract void CB_UpdateCountryWarStatus(NetObject status);
    public abstract void CB_SynCountryWarRandomEnemy(NetObject randomEnemy, bool isInit);
    /// <summary>
    /// One group and three uint lists are passed in the order Process reads them.
    /// </summary>
    public abstract void CB_RequestCopperShopList(NetGroup copperShopData, List<uint> itemIDVec, List<uint> coolDownVec, List<uint> remainCountVec);
    public abstract void CB_BuyItemsInCopperShop(byte iResult, uint copperShopID, List<uint> IDTypeList, List<uint> IDList);
    public abstract void CB_ChangeTeamAsMainTeam(byte iResult);
    /// <summary>
    /// This is the last callback, matching the last case in Process before default.
    /// </summary>
    public abstract void CB_SellItemsInCopperShop(byte iResult);
}
