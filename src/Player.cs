/*
 * Keeps the client's copy of a player's server-synced state and handles the server callbacks
 * overridden from Player_Client. Sync callbacks fold the children of an incoming NetGroup into
 * dictionaries keyed by server IDs, usually replacing an entry that has the same key. Result
 * callbacks hide the waiting panel, choose a string-table message by result code and drive panels
 * reached through Main.gUIManager. Update, called repeatedly from outside, subtracts whole elapsed
 * seconds from the account and guild countdowns and raises the static event start and end
 * notifications. Chain battle turns are collected in battleInfos under battleUID until the
 * matching chain result hands them to the battle scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Dradenia.Network;

/// <summary>
/// Several handlers read Main.gPlayer rather than this instance for tutorial state, so their
/// tutorial checks follow whichever Player Main currently holds.
/// </summary>
public class Player : Player_Client
{
	
	public PlayerStatusEnum		m_Status;
	/// <summary>
	/// Static, so one value is shared by every Player instance. Both the constructor and Reset set
	/// it back to false, which means creating a new Player also clears it for any existing one.
	/// </summary>
	public static bool hadLoginSuccess = false;
	public RTPAccount			gAccount;
	/// <summary>
	/// The charge shop and copper shop list handlers read these flags. When a flag shows that an
	/// earlier list was already loaded, its shop map is cleared before the new list is stored.
	/// </summary>
	public bool hasChargeShopSync = false;
	public bool hasCopperShopSync = false;
	public RTPChainBattle 		gChainBattle;
	/// <summary>
	/// Chain battle whose turns are being collected. A value of 0 means none, and the first turn
	/// result that arrives while it is 0 adopts its chain battle ID.
	/// </summary>
	public uint 				battleUID = 0;
	/// <summary>
	/// Owned partner cards keyed by partner UID. CB_SynPartnerGrp adds or replaces entries and
	/// CB_SynCardDeleteGrp removes them.
	/// </summary>
	public Dictionary<uint,RTPPartner>	sPartnerMap = new Dictionary<uint,RTPPartner>();
	/// <summary>
	/// Owned item cards keyed by item UID. They are filled and removed the same way as the partner
	/// map.
	/// </summary>
	public Dictionary<uint,RTPItem>		sItemMap = new Dictionary<uint,RTPItem>();
	/// <summary>
	/// Quest history keyed by quest_id. GetQuestInfo reads it and returns null for a quest that has
	/// not been synced.
	/// </summary>
	public Dictionary<uint,QuestHis>		sQuestHisMap = new Dictionary<uint, QuestHis>();
	/// <summary>
	/// Maps a guild store item ID to the cooldown value the server sent for it. It is filled by
	/// CB_SynGuildItemList and refreshed after each successful guild purchase.
	/// </summary>
	public Dictionary<uint,uint>			sGuildItemHisMap = new Dictionary<uint, uint>();	
	/// <summary>
	/// Stack items keyed by stackItem_id. CB_SynStackItemGrp treats an empty map as the initial
	/// load and sends no "got item" messages during it.
	/// </summary>
	public Dictionary<uint, RTPStackItem> 		sStackItemMap = new Dictionary<uint,RTPStackItem>();
	public Dictionary<uint, RTPChargeShop>		sChargeShopMap = new Dictionary<uint,RTPChargeShop>();
	public Dictionary<uint, RTPFriend> 			sFriendMap = new Dictionary<uint,RTPFriend>();
	public Dictionary<uint, RTPChapter> 		sRTPChapterMap = new Dictionary<uint,RTPChapter>();
	/// <summary>
	/// Random enemies are split by battle state. Enemies still in play are keyed by enemy UID, and
	/// finished ones (state 2 or 3) are keyed by the owning account ID in the completed map, so
	/// that map keeps at most one enemy per account.
	/// </summary>
	public Dictionary<uint, RTPRandomEnemy> 	sProcessingEnemyMap = new Dictionary<uint,RTPRandomEnemy>();
	public Dictionary<uint, RTPRandomEnemy> 	sCompletedEnemyMap = new Dictionary<uint,RTPRandomEnemy>();
	/// <summary>
	/// Mails keyed by mailId. Incremental syncs only add mails that are not already cached and
	/// never overwrite an existing entry.
	/// </summary>
	public Dictionary<uint, RTPMail> 		sMailList = new Dictionary<uint,RTPMail>();
	/// <summary>
	/// Timed events keyed by event type, so each type has exactly one start and end window. Update
	/// and isEventProcessing compare these windows against Main.CurrentDateTime.
	/// </summary>
	public Dictionary<uint, RTPEvent> 		sEventList = new Dictionary<uint,RTPEvent>();
	/// <summary>
	/// Holds the whole NetGroup exactly as CB_SynCardListRewardGrp received it, without splitting
	/// it into a map.
	/// </summary>
	public NetGroup cardListRewardGrp = null;
	public Dictionary<int, RTPTeamFormation> sTeamFormationMap = new Dictionary<int, RTPTeamFormation> ();
	/// <summary>
	/// The country war status and city maps are both keyed by cityId. City entries may be updated
	/// in place through UpdateAttr, while status entries are always replaced.
	/// </summary>
	public Dictionary<uint, RTPCountryWarCityStatus> sCountryWarCityStatusMap = new Dictionary<uint, RTPCountryWarCityStatus>();
	public Dictionary<uint, RTPCountryWarCity> 	sCountryWarCityMap = new Dictionary<uint, RTPCountryWarCity>();
	/// <summary>
	/// Battle segments passed to battleScene.InitBattleScene. A single battle uses one entry; a
	/// chain battle uses one entry per turn result received.
	/// </summary>
	public List<BattleInfo> battleInfos = new List<BattleInfo>();
	
	public Dictionary<uint,RTPCopperShop>		sCopperShopMap = new Dictionary<uint,RTPCopperShop>();
	/// <summary>
	/// Copper shop item ID to cooldown and to remaining count. Both maps are filled from the same
	/// index of the parallel lists sent with the copper shop list.
	/// </summary>
	public Dictionary<uint,uint> sCopperShopItemCoolDownMap = new Dictionary<uint, uint>();
	public Dictionary<uint, uint> sCopperShopItemRemainCountMap = new Dictionary<uint, uint> ();
	
	public Dictionary<uint, RTPGuildMember>sGuildMemberMap = new Dictionary<uint, RTPGuildMember>();
	/// <summary>
	/// The player's own post in the guild, copied from the player's own member row in
	/// CB_SynGuildMember. In those rows, leaders carry post 2 and assistants post 1.
	/// </summary>
	public int guildPost = 0; // 不屬於 0
	public uint guildContribution = 0;

	public uint 			TotalUnReadMailNum  = 0;
	
	public uint targetItemID = 0;
	public uint targetPlayerID = 0;
	public uint targetChargeShopItemID = 0;
	
	public uint PK_REQUEST_ENEGRY_NUM = 1;
	public byte SEARCH_ONLINE_PLAYER_LEVEL_RANGE = 3;
	
	public List<uint> sellPartnerCardLists = new List<uint>();
	public List<uint> sellItemCardLists = new List<uint>();
	
	/// <summary>
	/// Collected partners are stored by display ID as strings, so partners that share a display ID
	/// count once. Collected items are stored by item ID.
	/// </summary>
	public List<string> sPartnerCollection = new List<string>();
	public List<uint> sItemCollection = new List<uint>();
		
	/// <summary>
	/// Elapsed seconds that Update has not yet subtracted from the timers. Only the fraction below
	/// one second is carried from one deduction to the next.
	/// </summary>
	float delTime = 0f;
	
	public RTPPartner leaderCache = null;
	
	/// <summary>
	/// Last account level Update has recorded. A value of 0 means no level has been recorded yet,
	/// so the first Update with an account stores the level without showing a level-up box.
	/// </summary>
	public uint curLevel = 0;
	public uint curBattleUnitCount = 0;
	
	public ushort m_RewardID = 0;
	public uint m_RewardPartnerID = 0;
	public uint m_RewardItemID = 0;
	public int itemCardCollectNum = 0;
	public int partnerCardCollectNum = 0;
	
	/// <summary>
	/// Time.time at the previous Update call. A value of 0 makes Update take the current time as
	/// its starting point, so the first call adds no elapsed time.
	/// </summary>
	public float preUpdateTime = 0f;
	
	public bool TutorialCompleted = false;
	/// <summary>
	/// Stays -1 until CB_PerformNewbieAction stores the step sent by the server.
	/// </summary>
	public int ServerTutorialStep = -1;
	public bool needReviewIndicate = false;
	public bool recordPassword = true;
	
	/// <summary>
	/// These events are static, so all Player instances share them and Reset does not detach any
	/// subscriber. The start and end events pass the event type.
	/// </summary>
	public static event Action<uint> gameEventStartEvent;
	public static event Action<uint> gameEventEndEvent;
	public static event Action gameEventTeamFormationSync;
	public static event Action gameEventChainBattleSync;
	
	public Player()
	{	
		hadLoginSuccess = false;
		TotalUnReadMailNum = 0;
	}
	
	/// <summary>
	/// Puts the player back in the disconnected state and empties the cached server data and
	/// selection targets so a new login starts from empty maps and zeroed counters.
	/// </summary>
	public void Reset()
	{
		m_Status = PlayerStatusEnum.InDisconnect;
		hadLoginSuccess = false;
		recordPassword = true;
		gAccount = null;
		gChainBattle = null;
		gGuild = null;
		hasChargeShopSync = false;
		hasCopperShopSync = true;
		sPartnerMap.Clear();
		sItemMap.Clear();
		sQuestHisMap.Clear();
		sStackItemMap.Clear();
		sChargeShopMap.Clear();
		sFriendMap.Clear();
		sRTPChapterMap.Clear();
		sCopperShopMap.Clear();
		sProcessingEnemyMap.Clear();
		sCompletedEnemyMap.Clear();
		sMailList.Clear();
		sEventList.Clear();
		sTeamFormationMap.Clear();
		sCountryWarCityStatusMap.Clear();
		sCountryWarCityMap.Clear();
		cardListRewardGrp = null;
		guildPost = 0;
		TotalUnReadMailNum = 0;
		targetItemID = 0;
		targetPlayerID = 0;
		targetChargeShopItemID = 0;
		sellPartnerCardLists.Clear ();
		sellItemCardLists.Clear ();
		delTime = 0f;
		leaderCache = null;
		curLevel = 0;
		curBattleUnitCount = 0;
		m_RewardID = 0;
		m_RewardPartnerID = 0;
		m_RewardItemID = 0;
		sPartnerCollection.Clear();
		sItemCollection.Clear();
		itemCardCollectNum = 0;
		partnerCardCollectNum = 0;
		
		preUpdateTime = 0f;
		TutorialCompleted = false;
		ServerTutorialStep = -1;
		needReviewIndicate = false;
	}
	
	/// <summary>
	/// Measures the seconds since the previous call. Once more than one whole second has built up,
	/// it subtracts the whole seconds from each countdown. Example: calls 0.6 s apart give delTime
	/// 0.6, then 1.2; the second call subtracts 1 from every timer and keeps 0.2.
	/// </summary>
	public void Update()
	{
		// Starting the clock on the first call keeps that call from counting all the time since
		// the game started.
		if (preUpdateTime == 0) {
			preUpdateTime = Time.time;
		}
		
		// Nothing is counted without an account, but preUpdateTime still moves forward at the end
		// of the call. Time spent before login is therefore never charged to the timers.
		if (gAccount != null) {
			delTime += (Time.time - preUpdateTime);
			// The countdowns are unsigned. Each one is compared with the whole seconds before
			// subtracting and is set to 0 otherwise, because subtracting 3 from 2 would wrap
			// around to a huge value instead of stopping at zero.
			if (delTime > 1f) {
				// deduct fRecovery time for FoodRecovery
				if (gAccount.nextFoodRecovery > (uint)(delTime)) {
					gAccount.nextFoodRecovery -= (uint)(delTime);
				} else {
					gAccount.nextFoodRecovery = 0;
				}
				if (gAccount.stopWarDeltaTime > (uint)(delTime)) {
					gAccount.stopWarDeltaTime -= (uint)(delTime);
				} else {
					gAccount.stopWarDeltaTime = 0;
				}
			
				if (gAccount.maxFoodRecovery > (uint)(delTime)) {
					gAccount.maxFoodRecovery -= (uint)(delTime);
				} else {
					gAccount.maxFoodRecovery = 0;
				}
			
				// deduct fRecovery time for CommandRecovery
				if (gAccount.nextCommandRecovery > (uint)(delTime)) {
					gAccount.nextCommandRecovery -= (uint)(delTime);
				} else {
					gAccount.nextCommandRecovery = 0;
				}
				
				if (gAccount.maxCommandRecovery > (uint)(delTime)) {
					gAccount.maxCommandRecovery -= (uint)(delTime);
				} else {
					gAccount.maxCommandRecovery = 0;
				}
				
				// Guild countdowns are only advanced while a guild object is present; with no
				// guild they are skipped.
				if (gGuild != null) {
					// deduct time for Guild Bonus Effect
					if (gGuild.effectEndDeltaTime > (uint)(delTime)) {
						gGuild.effectEndDeltaTime -= (uint)(delTime);
					} else {
						gGuild.effectEndDeltaTime = 0;
					}
					// deduct time for Guild Bonus banner recovery
					if (gGuild.nextBPRecover > (uint)(delTime)) {
						gGuild.nextBPRecover -= (uint)(delTime);
					} else {
						gGuild.nextBPRecover = 0;
					}
					// deduct time for Guild War Cooldown
					if (gGuild.warDeltaTime > (uint)(delTime)) {
						gGuild.warDeltaTime -= (uint)(delTime);
					} else {
						gGuild.warDeltaTime = 0;
					}
				}
				
				// Events are only checked on ticks that subtract at least a second. A start or end
				// notification can therefore come up to about a second after the window boundary.
				foreach ( KeyValuePair<uint, RTPEvent> kv in sEventList) {
					RTPEvent evt = kv.Value;
					// An event that has passed its end while marked as started raises the end
					// notification once, and clearing isStarted stops it from repeating. An event
					// inside its window that is not yet started raises the start notification once
					// in the same way.
					if (Main.CurrentDateTime() > evt.endTime && evt.isStarted) {
						if(gameEventEndEvent != null)
							gameEventEndEvent(evt.type);
						evt.isStarted = false;
						
					}else if (Main.CurrentDateTime() >= evt.startTime && 
								Main.CurrentDateTime() <= evt.endTime && !evt.isStarted) {
						if(gameEventStartEvent != null)
							gameEventStartEvent(evt.type);
						evt.isStarted = true;
					}
				}
				// Removes only the whole seconds that were just subtracted; for example, 1.2
				// becomes 0.2.
				delTime -= (uint)(delTime);
			}
			
			// On the first tick with an account, only the starting level and battle unit count are
			// recorded.
			if (curLevel == 0) {
				curLevel = gAccount.LV;
				curBattleUnitCount = gAccount.battleUnitCount;
			}else if (curLevel != gAccount.LV && Main.gUIManager.canShowPopup) {
				Main.ShowLevelupBox ();
				curLevel = gAccount.LV;
				curBattleUnitCount = gAccount.battleUnitCount;
			}
		}
		
		preUpdateTime = Time.time;
	}


	/// <summary>
	/// Points this player at the other player's account, guild, chain battle and collections
	/// instead of copying their contents, so later changes made through either Player show in both.
	/// The guild member map, the guild item map, the copper shop cooldown and remaining-count maps
	/// and the scalar fields are not taken over.
	/// </summary>
	public void CopyMapFromOtherPlayer(Player player)
	{
		gAccount = player.gAccount;
		gGuild = player.gGuild;
		gChainBattle = player.gChainBattle;
		Debug.Log ("CopyMapFromOtherPlayer");
		sPartnerMap = player.sPartnerMap;
		sItemMap = player.sItemMap;
		sQuestHisMap = player.sQuestHisMap;
		sStackItemMap = player.sStackItemMap;
		sChargeShopMap = player.sChargeShopMap;
		sFriendMap = player.sFriendMap;
		sRTPChapterMap = player.sRTPChapterMap;
		
		sPartnerCollection = player.sPartnerCollection;
		sItemCollection = player.sItemCollection;
		
		sProcessingEnemyMap = player.sProcessingEnemyMap;
		sCompletedEnemyMap = player.sCompletedEnemyMap;
		sMailList = player.sMailList;
		sEventList = player.sEventList;
		cardListRewardGrp = player.cardListRewardGrp;
		sTeamFormationMap = player.sTeamFormationMap;
		sCountryWarCityMap = player.sCountryWarCityMap;
		sCountryWarCityStatusMap = player.sCountryWarCityStatusMap;
		sCopperShopMap = player.sCopperShopMap;
	}
	
	/// <summary>
	/// Null when no guild has been synced. Update then skips the guild timers, and CB_GuildCreate
	/// uses this field to choose between two error messages.
	/// </summary>
	public RTPGuild gGuild;
	
	/// <summary>
	/// Returns null for an unknown quest ID, because TryGetValue leaves the out value at its
	/// default.
	/// </summary>
	public QuestHis GetQuestInfo(uint questID)
	{
		QuestHis _questHis = null;
		sQuestHisMap.TryGetValue(questID, out _questHis);
		return _questHis;
	}
	
	/// <summary>
	/// Answers from the time window alone, not from isStarted, so it can return true before Update
	/// has raised the start notification. An unknown type returns false, and both ends of the
	/// window count as inside it.
	/// </summary>
	public bool isEventProcessing(uint eventType)
	{
    	RTPEvent _event = null;
		sEventList.TryGetValue(eventType, out _event);
		if(_event != null)
		{
			if (Main.CurrentDateTime() >= _event.startTime && 
				Main.CurrentDateTime() <= _event.endTime) {
				return true;
			}else{
				return false;
			}
		}else{
			return false;
		}
	}
	
	#region Player_Client
	public override void CB_SynAccount(NetObject account)
	{
		// Replaces the account object as a whole; Update reads the new countdowns on its next
		// tick.
		gAccount = (RTPAccount)account;
		if(Main.gUIManager.panelUpperInfo)
			Main.gUIManager.panelUpperInfo.RefreshMenu();
		// Compares the email field with a fixed marker string to set the guest flag. This handler
		// only ever sets the flag to 1 and never clears it.
		if("guestacct".Equals(gAccount.email))
		{
			Main.guestAcct = 1;
		}
	}
	
	/// <summary>
	/// Shows the fight prediction panel with the server's result. While the tutorial is running, it
	/// also moves the tutorial forward one step.
	/// </summary>
	public override void CB_PreFightResult(NetObject preFightResult)
	{
		Main.HideWaitingPanel();
		Main.gUIManager.panelPKpredictGO.SetActive(true);
		Main.gUIManager.panelPKpredict.SetupPanel((RTPPreFightResult)preFightResult);
		Main.gUIManager.panelPKpredict.ShowPanel();

		if(!Main.gPlayer.TutorialCompleted)
			Main.gUIManager.panelTutorial.NextTutorial();
	}

	public override void CB_DoFight( byte resultCode )
	{
		// Only the four codes checked below show a popup; any other code just hides the waiting
		// panel at the end.
		if((PK_REQUEST_CODE)resultCode == PK_REQUEST_CODE.PK_REQUEST_CODE_FAIL_NOT_FRIEND)
		{ // not friend
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_ERROR_NOT_FRIEND"),
							  (int)PopupMessageReason.NONE, null);
		}
		else if((PK_REQUEST_CODE)resultCode == PK_REQUEST_CODE.PK_REQUEST_CODE_FAIL_PROTECT_TIME)
		{ // target level not in protection level
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_ERROR_PROTECT_TIME"),
							  (int)PopupMessageReason.NONE, null);
		}
		else if((PK_REQUEST_CODE)resultCode == PK_REQUEST_CODE.PK_REQUEST_CODE_FAIL_DAILY_LIMIT)
		{ // exceed fight daily limit
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_FAIL_DAYLIMIT"),
							  (int)PopupMessageReason.NONE, null);
		}
		else if((PK_REQUEST_CODE)resultCode == PK_REQUEST_CODE.PK_REQUEST_CODE_NOT_IN_SAME_GUILD)
		{ // not in same guild, for country war
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_FAIL_NOT_IN_SAME_GUILD"),
							  (int)PopupMessageReason.NONE, null); 
		}
		Main.HideWaitingPanel();
	}

	public override void CB_IAPResult(uint itemID)
	{
		
	}
	
	/// <summary>
	/// The three lists are read at the same index, so the start and end lists must be at least as
	/// long as the type list.
	/// </summary>
	public override void CB_SynEventTime( List<ushort> eventTypeVec, List<uint> startTimeVec, List<uint> endTimeVec )
	{
		for(int i = 0 ; i < eventTypeVec.Count ; i++)
		{
			// Dictionary.Add throws on a key that already exists, so the old entry is removed
			// first. The same remove-then-add pattern in the other sync handlers simply overwrites
			// the entry.
			if(sEventList.ContainsKey(eventTypeVec[i]))
			{
				sEventList.Remove(eventTypeVec[i]);
			}
			RTPEvent _event = new RTPEvent();
			_event.type = eventTypeVec[i];
			// Server times are Unix seconds. The epoch value built here has unspecified kind,
			// which ToLocalTime treats as UTC, so 3600 becomes one hour after the epoch in UTC,
			// shown in the device's time zone.
			_event.startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(startTimeVec[i]).ToLocalTime();
			_event.endTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(endTimeVec[i]).ToLocalTime();
			// Setting isStarted now means Update will not raise a start notification for an event
			// that is already running when it is synced; it will still raise the end notification
			// later.
			_event.isStarted = Main.CurrentDateTime() >= _event.startTime &&
								Main.CurrentDateTime() <= _event.endTime;
			sEventList.Add(_event.type, _event);
		}
	}
	
	/// <summary>
	/// ReloadPartnerCard runs on each incoming partner before it is stored, so the cached partners
	/// already have their card data loaded when they are read.
	/// </summary>
	public override void CB_SynPartnerGrp( NetGroup partnerGrp, bool bNotify)
	{
		for(int i = 0; i < partnerGrp.GetCount(); i++)
		{	
			RTPPartner partner = (RTPPartner)partnerGrp.GetChild(i);
			partner.ReloadPartnerCard();
			if(sPartnerMap.ContainsKey(partner.UID))
			{
				sPartnerMap.Remove(partner.UID);
			}
			sPartnerMap.Add(partner.UID, partner);
			// The tutorial hook is called once for each partner in the group, not once per sync.
			if(!Main.gPlayer.TutorialCompleted && Main.gUIManager.panelTutorial != null)
				Main.gUIManager.panelTutorial.TutorialPartnerGet();
			// When bNotify is set, each received partner plays its own card animation, so a group
			// of three plays three.
			if(bNotify)
			{
				Main.CardGet(partner.partner_id, 0);
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the partner sync: each item reloads its data, replaces any cached item with
	/// the same UID, and shows a card animation when bNotify is set.
	/// </summary>
	public override void CB_SynItemGrp( NetGroup itemGrp, bool bNotify)
	{
		for(int i = 0; i < itemGrp.GetCount(); i++)
		{	
			RTPItem _it = (RTPItem)itemGrp.GetChild(i);
			_it.ReloadData();
			if(sItemMap.ContainsKey(_it.UID))
			{
				sItemMap.Remove(_it.UID);
			}
			sItemMap.Add(_it.UID, _it);
			if(bNotify)
			{
				Main.CardGet(0, _it.item_id);
			}
		}
	}

	public override void CB_ChangeName(byte result)
	{
		Debug.Log ("CB_ChangeName result = " + result);
		Main.HideWaitingPanel ();
		// Result 3 is treated as success: no popup appears and the rename popup is not reopened.
		// Any other code reopens the popup and shows a message; codes not listed reuse the
		// repeated-name message.
		if (result != 3)
		{	
			Main.gUIManager.panelChangeName.panelChangeNamePopUp.SetActive(true);
			switch (result) {
			case 10 :
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_NICKNAME_INVITE_FAIL"),
								  (int)PopupMessageReason.NONE, null);
				break;
			case 5 :
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_NICKNAME_TOO_LONG"),
								  (int)PopupMessageReason.NONE, null);
				break;
			case 7 :
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_ACCT_NICKNAME_INVALID"),
								  (int)PopupMessageReason.NONE, null);
				break;
			case 2 :
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_NICKNAME_REPEAT"),
								  (int)PopupMessageReason.NONE, null);
				break;
			default:
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_NICKNAME_REPEAT"),
								  (int)PopupMessageReason.NONE, null);
				break;
			}
		}
	}
	
	public override void CB_SelectCharacter(List<uint> charSelects)
	{
		// The choices are stored globally before the panel is set up, so InitPartnerInfo and
		// InitMenu can read them.
		Main.gGlobal.partnerList = charSelects;
		if (Main.gUIManager.panelChangeName != null) {	
			Main.gUIManager.panelChangeName.InitPartnerInfo();
			Main.gUIManager.panelChangeNameGO.SetActive(true);
			Main.gUIManager.panelChangeName.InitMenu();
		}
	}
	
	public override void CB_PKList( NetGroup players )
	{
		Main.HideWaitingPanel();
		Main.gUIManager.panelPKList.InitMenu(players);
		// The list panel is initialised even for an empty result; an empty list also shows the "no
		// players found" popup.
		if(players.GetCount() == 0)
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEARCH_PLAYER_REPLY"),
							  (int)PopupMessageReason.NONE, null);
		if(!Main.gPlayer.TutorialCompleted)
			Main.gUIManager.panelTutorial.NextTutorial();
	}
	
	/// <summary>
	/// The mission panel's button refresh runs once per chapter in the group, after that chapter
	/// has been stored.
	/// </summary>
	public override void CB_SynChapterGrp( NetGroup chapterGrp	)
	{
		Debug.Log ("CB_SynChapterGrp");
		for(int i = 0; i < chapterGrp.GetCount(); i++)
		{	
			RTPChapter _ch = (RTPChapter)chapterGrp.GetChild(i);
			
			if(sRTPChapterMap.ContainsKey(_ch.chapter_id))
			{
				sRTPChapterMap.Remove(_ch.chapter_id);
			}
			sRTPChapterMap.Add(_ch.chapter_id, _ch);
			
			if(Main.gUIManager.panelMission != null)
			{
				Main.gUIManager.panelMission.RefreshCanDoButton();
			}
		}
	}
	
	/// <summary>
	/// Handles a single battle. Any chain battle being collected is dropped by resetting battleUID
	/// and battleInfos, this fight is wrapped in one BattleInfo and the scene is started, and then
	/// both are reset again so the next chain battle starts fresh.
	/// </summary>
	public override void CB_BattleResult( NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, 
		string targetNickName, NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID, uint iWeatherID, uint iTerrainID)
	{
		Main.HideWaitingPanel();
		// Setting needShowBattle and clearing canShowPopup keeps Update from showing the level-up
		// box while the battle is on screen.
		Main.gUIManager.needShowBattle = true;
		Main.gUIManager.canShowPopup = false;
		battleUID = 0;
		battleInfos.Clear ();
		BattleInfo _info = new BattleInfo();
		_info.battleType = iBattleType;
		_info.targetNickName = targetNickName;
		// Background IDs 1 to 8 are used as sent, while 0 or any value above 8 is replaced by a
		// random one. The int overload of UnityEngine.Random.Range excludes its upper bound, so
		// the replacement is between 1 and 7.
		_info.bgID = (iBGID <= 0 || iBGID >8) ? (uint)UnityEngine.Random.Range(1, 8) : iBGID;
		_info.battleUnitData = battleUnitData;
		_info.battleTurnData = battleTurnData;
		_info.guildName = guildName;
		_info.helperUID = iHelperUID;
		_info.helperCharacterID = iHelperCharacterID;
		_info.weatherID = iWeatherID;
		_info.terrainID = iTerrainID;
		battleInfos.Add(_info);		
		Main.gUIManager.battleScene.InitBattleScene(battleInfos, battleResult, false, 0, string.Empty, false);
		
		battleUID = 0;
		battleInfos.Clear ();
		
		if(!Main.gPlayer.TutorialCompleted)
			Main.gUIManager.panelTutorial.NextTutorial();
	}
	
	/// <summary>
	/// Guild quests and normal quests report progress through different MissionDetial methods.
	/// Challenge quests also refresh the break-formation panel when that panel exists.
	/// </summary>
	public override void CB_SynQuestHisGrp(NetGroup questHisGrp)
	{
		Debug.Log ("CB_SynQuestHisGrp");
		for(int i = 0; i < questHisGrp.GetCount(); i++)
		{	
			QuestHis _qh = (QuestHis)questHisGrp.GetChild(i);
			if(sQuestHisMap.ContainsKey(_qh.quest_id))
			{
				sQuestHisMap.Remove(_qh.quest_id);
			}
			sQuestHisMap.Add(_qh.quest_id, _qh);
				
			if(Main.gUIManager.panelMission != null)
			{
				MissionDetial mDetail = Main.gUIManager.panelMission.GetMissionDetail(_qh.quest_id);
				if(mDetail != null)
				{
					if(_qh.isGuildQuest)
					{
						mDetail.SetCountryWarQuestProgress(_qh.state);
					}
					else
					{
						mDetail.SetProgress(_qh.state);
					}
				}
			}	
			
			if(Main.gUIManager.panelBreakFormation != null )
			{
				if(_qh.isChallenge)
				{
					Main.gUIManager.panelBreakFormation.RefreshChallengeState();
				}
			}
		}
		
	}
	
	/// <summary>
	/// Starts the tutorial and marks it as not completed, whatever value success holds.
	/// </summary>
	public override void CB_GetStartCharacter(byte success)
	{
		Main.gUIManager.panelChangeNameGO.SetActive(false);
		Main.HideWaitingPanel();
		Main.gUIManager.panelTutorial.StartTutorial();
		Main.gPlayer.TutorialCompleted = false;
	}
	
	/// <summary>
	/// For any result value, cancels the mission that was in progress and shows the quest failure
	/// message.
	/// </summary>
	public override void CB_DoQuest(byte result)
	{
		Main.HideWaitingPanel();
		Main.gUIManager.panelMission.MissionCancel();
		Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DO_QUEST_FAIL"), (int)PopupMessageReason.NONE, null);
	}
	
	public override void CB_Rewards(uint exp, uint bonusExp, uint money, uint bonusMoney,
										uint partner_id, uint item_id, byte reward_type)
	{
		Main.gUIManager.panelMission.MissionRewardReceived(exp, bonusExp, 
														money, bonusMoney, partner_id, item_id, reward_type);
		
		// The leading 1 and the fields separated by pipes make up the string that
		// panelMessage.SetMessage receives, and nonzero amounts are wrapped in colour markup.
		// Example: exp 120, bonus 0, money 50, bonus money 0 gives
		// 1|[00DD00]120[-]|0|[00DD00]50[-]|0.
		string _s = "1|{0}|{1}|{2}|{3}";
		string _exp = (exp > 0) ? "[00DD00]"+ exp.ToString() + "[-]" : exp.ToString();
		string _bonusExp = (bonusExp > 0) ? "[00DD00]"+ bonusExp.ToString() + "[-]" : bonusExp.ToString();
		string _money = (money > 0) ? "[00DD00]"+ money.ToString() + "[-]" : money.ToString();
		string _bonusMoney = (bonusMoney > 0) ? "[00DD00]"+ bonusMoney.ToString() + "[-]" : bonusMoney.ToString();
		string _MessageBoxString = string.Format(_s, _exp, _bonusExp, _money, _bonusMoney);
		
		Main.gUIManager.panelMessage.SetMessage(_MessageBoxString);
		
		// Only paper and stack items play the stack-item animation, with a count of 1. Other item
		// types and partner rewards get no animation from this handler.
		if(item_id > 0)
		{
			RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(item_id);
			if(item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM || item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER)
			{
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, item_id, 1);
			}
		}
	}
	
	/// <summary>
	/// Card IDs that are not cached are skipped. The card panel is refreshed once, after both lists
	/// have been processed.
	/// </summary>
	public override void CB_SynCardDeleteGrp(List<uint> partnerGrp, List<uint> itemGrp)
	{
		for(int i = 0; i < partnerGrp.Count; i++)
		{	
			if(sPartnerMap.ContainsKey(partnerGrp[i]))
			{
				sPartnerMap.Remove(partnerGrp[i]);
			}
		}
		for(int i = 0; i < itemGrp.Count; i++)
		{	
			if(sItemMap.ContainsKey(itemGrp[i]))
			{
				sItemMap.Remove(itemGrp[i]);
			}
		}
		Main.gUIManager.panelCard.Refresh();
	}
	
	public override void CB_RequestChargeShopList( NetGroup chargeShopData)
	{
		Debug.Log ("CB_RequestChargeShopList");
		// A repeat sync replaces the whole list, so products missing from the new list disappear.
		// On the first sync the map is simply filled.
		if(hasChargeShopSync)
		{
			sChargeShopMap.Clear();
		}
		// The raw group is stored globally and passed straight to the market panel; the panel is
		// set up from the group, not from sChargeShopMap.
		Main.gGlobal.gChargeShopData = chargeShopData;
		if(Main.gUIManager.panelMarket != null)
		{
			Main.gUIManager.panelMarket.InitProduct(chargeShopData);
		}
		for(int i = 0; i < chargeShopData.GetCount(); i++)
		{	
			RTPChargeShop _cs = (RTPChargeShop)chargeShopData.GetChild(i);
			if(sChargeShopMap.ContainsKey(_cs.chargebox_ListID))
			{
				sChargeShopMap.Remove(_cs.chargebox_ListID);
			}
			sChargeShopMap.Add(_cs.chargebox_ListID, _cs);
		}
		hasChargeShopSync = true;
	}

	/// <summary>
	/// The three card result handlers differ only in which of the last three flags they pass: great
	/// success, awaken or transform-awaken.
	/// </summary>
	public override void CB_UpgradeCardResult(NetObject orgInfo, NetObject lastInfo, List<uint> nextExpList, bool bGreatSuccess)
	{
		Main.HideWaitingPanel();
		UpgradeInfo _orgInfo = (UpgradeInfo)orgInfo;
		UpgradeInfo _lastInfo = (UpgradeInfo)lastInfo;
		Main.ShowIntensifyResultPanel(Main.gUIManager.panelIntensity.mainCard , _orgInfo, _lastInfo, bGreatSuccess, false, false);
	}
	
	public override void CB_AwakeCard(NetObject orgInfo, NetObject lastInfo)
	{
		Main.HideWaitingPanel();
		UpgradeInfo _orgInfo = (UpgradeInfo)orgInfo;
		UpgradeInfo _lastInfo = (UpgradeInfo)lastInfo;
		Main.ShowIntensifyResultPanel(Main.gUIManager.panelIntensity.mainCard , _orgInfo, _lastInfo, false, true, false);
	}
	
	public override void CB_TransformAwakeCard(NetObject orgInfo, NetObject lastInfo)
	{
		Main.HideWaitingPanel();
		UpgradeInfo _orgInfo = (UpgradeInfo)orgInfo;
		UpgradeInfo _lastInfo = (UpgradeInfo)lastInfo;
		Main.ShowIntensifyResultPanel(Main.gUIManager.panelIntensity.mainCard , _orgInfo, _lastInfo, false, false, true);
	}
	
	/// <summary>
	/// Shows the same panel and empty-result popup as CB_PKList, and moves the tutorial forward in
	/// the same way.
	/// </summary>
	public override void CB_StackItemPKList(NetGroup accountGrp, uint itemID )
	{
		Main.HideWaitingPanel();
		Main.gUIManager.panelPKList.InitMenu(accountGrp);
		if(accountGrp.GetCount() == 0)
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEARCH_PLAYER_REPLY"), (int)PopupMessageReason.NONE, null);
		if(!Main.gPlayer.TutorialCompleted)
			Main.gUIManager.panelTutorial.NextTutorial();
	}
	
	/// <summary>
	/// An item ID of 0 signals failure; a successful get shows nothing here.
	/// </summary>
	public override void CB_StackItemGet(uint itemID )
	{
		if(itemID == 0)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GET_STACK_ITEM_FAIL"), 
							  (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_MailSent(ushort sendResult )
	{
		// Send result 3 means success and closes the new-mail panel if it is open; any other value
		// shows the failure popup.
		if(sendResult == 3)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEND_MAIL_SUCCESS"), (int)PopupMessageReason.NONE, null);
			if(Main.gUIManager.panelNewMailGO.activeSelf)
			{
				Main.gUIManager.panelNewMail.HidePanel();
			}
		}else{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEND_MAIL_FAILURE"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_DeleteMail (List<uint> mailIDs, bool success)
	{
		if (success)
		{
			// Each deleted mail is removed from the list panel and from the cache, and if the
			// content panel is showing that mail, the panel is closed.
			for (int i = 0 ; i < mailIDs.Count ; i++)
			{
				uint _mailId = mailIDs[i];
				if (Main.gUIManager.panelMailList != null)
				{
					Main.gUIManager.panelMailList.DeleteMail(_mailId);
				}
				// Removing an ID that is not cached is harmless, because Dictionary.Remove just
				// returns false.
				sMailList.Remove(_mailId);
				if(Main.gUIManager.panelMailContentGO.activeSelf && Main.gUIManager.panelMailContent.data != null && Main.gUIManager.panelMailContent.data.mailId == _mailId) 
				{
					Main.gUIManager.panelMailContent.HidePanel();
				}
			}
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DELETE_MAIL_FAILURE"), (int)PopupMessageReason.NONE, null);
		}
		
	}
	public override void CB_GetMailAttachment (uint mailId, bool success, List<uint> idTypeList, List<uint> idList, List<uint> stackList)
	{
		if (success)
		{
			RTPItemCSV item = null;
			for (int i = 0 ; i < idTypeList.Count ; i++)
			{
				uint _idType = idTypeList[i];
				uint _id = idList[i];
				uint _stack = stackList[i];
				// Attachment type codes used here: 1 item, 2 partner, 4 money, 7 gem, and 8, 9 and
				// 10 the three stone kinds; any other code gets no animation. The shop and guild
				// purchase handlers use the opposite meaning, with 1 for partner and 2 for item.
				if (_idType == 1) {
					item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( _id );
					// An item ID missing from the item table is skipped without a message. Paper,
					// stack and stamp items animate with the attached count, and every other item
					// shows a single card whatever the count.
					if ( item != null ) {
				        	if( item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER
				        	|| item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM
				        	|| item.Item_type == RTPItemCSV.ITEM_TYPE_STAMP ) {
									Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, _id, _stack);
				        	}else{
					        	
								Main.CardGet(0, _id);
					        }
				    }
				}else if (_idType == 2){
					Main.CardGet(_id, 0);  
				}else if (_idType == 4){
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_MONEY, 0, _stack);
				}else if (_idType == 7){
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_GEM, 0, _stack);
				}else if (_idType == 8){
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STR_STONE, 0, _stack);
				}else if (_idType == 9){
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_INT_STONE, 0, _stack);
				}else if (_idType == 10){
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_HP_STONE, 0, _stack);
				}
			}
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GET_ATTACHMENT_FAILURE"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_SynMailGrp (NetGroup mailGrp, bool bInit)
	{
		// A full sync replaces the mail cache; without bInit, the incoming mails are merged into
		// the cache.
		if (bInit)
		{
			sMailList.Clear();
		}
		RTPMail mail = null;
		for(int i = 0; i < mailGrp.GetCount(); i++)
		{	
			mail = (RTPMail)mailGrp.GetChild(i);
			// Unlike most sync handlers, an existing mail is kept rather than replaced by the
			// incoming copy.
			if(!sMailList.ContainsKey(mail.mailId))
			{
				sMailList.Add(mail.mailId, mail);	
			}
		}
		
		// A full sync rebuilds the list panel; an incremental one adds to it through AddMail.
		if (Main.gUIManager.panelMailList != null)
		{
			if(bInit)
			{
				Main.gUIManager.panelMailList.SetupMenu();
			}
			else
			{
				Main.gUIManager.panelMailList.AddMail(mail);
			}
		}
	}

	public override void CB_SynStackItemGrp(NetGroup StackItemGrp, bool bNotify)
	{
		Debug.Log ("CB_SynStackItemGrp");
		// No message is shown when the map was empty before this sync, which is the initial load.
		// Once any incoming item is already cached, the flag stays set for that item and every
		// later item in the same group. Example: the map holds A and the group is [B, A, C]; only
		// B is announced.
		bool  bFirstTimeSyncItem = (sStackItemMap.Count == 0);
		for(int i = 0; i < StackItemGrp.GetCount(); i++)
		{	
			RTPStackItem _iT = (RTPStackItem)StackItemGrp.GetChild(i);
			_iT.ReloadData();
			if(sStackItemMap.ContainsKey(_iT.stackItem_id))
			{
				sStackItemMap.Remove(_iT.stackItem_id);
				bFirstTimeSyncItem = true;
			}
			sStackItemMap.Add(_iT.stackItem_id, _iT);
			// A paper item is never announced.
			if(!bFirstTimeSyncItem && bNotify && _iT.itemData.Item_type != RTPItemCSV.ITEM_TYPE_PAPER)
			{
				string _MessageBoxString = "0|[00DD00]" + Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GOT") + " "
												+ _iT.itemData.Name + "[-]";
												
				Main.gUIManager.panelMessage.SetMessage(_MessageBoxString);
			}
		}
	}
	
	public override void CB_SearchOnlinePlayerByLevelRange( NetGroup onlinePlayerList )
	{
		Main.HideWaitingPanel();
		// A non-empty result fills the friend panel's search list; an empty one shows the "no
		// players found" popup instead.
		if(onlinePlayerList.GetCount() > 0)
			Main.gUIManager.panelFriendList.setupSearchPlayerList(onlinePlayerList);
		else
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SEARCH_PLAYER_REPLY"), (int)PopupMessageReason.NONE, null);
	}
	
	/// <summary>
	/// Codes 1 and 2 choose the two failure messages; any other code, 0 included, shows the success
	/// text.
	/// </summary>
	public override void CB_SendFriendRequest( byte result )
	{
		string _message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_REQUEST_FRIEND_SUCCESS");
		if(result == 1)
		{
			_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_REQUEST_FRIEND_FAILURE_1");
		}
		else if(result == 2)
		{
			_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_REQUEST_FRIEND_FAILURE_2");
		}
		Main.ShowPopUpBox(_message, (int)PopupMessageReason.NONE, null);
		Main.HideWaitingPanel();
	}
	
	/// <summary>
	/// Codes 1 to 3 choose failure messages; any other code shows the success text.
	/// </summary>
	public override void CB_AcceptFriendRequest( byte result )
	{
		string _message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACCEPT_FRIEND_SUCCESS");
		if(result == 1)
		{ //好友數已到上限
			_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACCEPT_FRIEND_FAILURE_1");
		}
		else if(result == 2)
		{ //該玩家不在線
			_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACCEPT_FRIEND_FAILURE_2");
		}
		else if(result == 3)
		{ //點數不足
			_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACCEPT_FRIEND_FAILURE_3");
		}
		Main.HideWaitingPanel();
		Main.ShowPopUpBox(_message, (int)PopupMessageReason.NONE, null);
	}

	/// <summary>
	/// target_id 0 marks a failed deletion. The friend list panel is told about target_id even when
	/// bNotify is false or the deletion failed, and sFriendMap is not changed by this handler.
	/// </summary>
	public override void CB_DeleteFriend(bool bNotify, uint target_id)
	{
		if(bNotify)
		{
			string _message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DELETE_FRIEND_SUCCESS");
			if(target_id == 0)
			{ //刪除好友失敗
				_message = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DELETE_FRIEND_FAILURE");
			}
			Main.HideWaitingPanel();
			Main.ShowPopUpBox(_message, (int)PopupMessageReason.NONE, null);
		}
		Main.gUIManager.panelFriendList.FriendDeleted(target_id);
	}
	
	/// <summary>
	/// needReviewIndicate is set only when the completed chapter matches the fixed chapter ID
	/// below. Apart from Reset, nothing in this class sets it back to false.
	/// </summary>
	public override void CB_ChapterRewards( uint chapterID, uint partner_id, uint item_id )
	{
		Main.SetChapterCompleteAnim(chapterID, partner_id, item_id);
		
		uint targetChapterID = 6001000;
		if(chapterID == targetChapterID) {
			needReviewIndicate = true;
		}
		
	}
	
	/// <summary>
	/// An empty group changes nothing and does not refresh the panel. This handler only adds or
	/// replaces friends and never removes any.
	/// </summary>
	public override void CB_SynFriendGrp( NetGroup friendGrp )
	{
		if(friendGrp.GetCount() > 0)
		{
			for(int i = 0; i < friendGrp.GetCount(); i++)
			{
				RTPFriend friend = (RTPFriend)friendGrp.GetChild(i);
				if(sFriendMap.ContainsKey(friend.UID))
				{
					sFriendMap.Remove(friend.UID);
				}
				sFriendMap.Add(friend.UID, friend);
			}
			if(Main.gUIManager.panelFriendList != null)
			{
				Main.gUIManager.panelFriendList.setupFriendList();
			}	
		}
	}

	public override void CB_ActionError(ushort iActionType, ushort iErrorKey)
	{
		// Here the waiting panel is only hidden if the panel exists, unlike most other handlers.
		if(Main.gUIManager.panelWait != null)
			Main.HideWaitingPanel();
		// Action type 1 has messages for keys 1 and 2. Type 2 maps keys 1 to 9 onto
		// MSG_ACTION_ERROR_3 to _7 and _9 to _12, because _8 belongs to type 3. Type 3 shows that
		// one message for any key.
		if(iActionType == 1)
		{
			if(iErrorKey == 1)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 2)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_2"), (int)PopupMessageReason.NONE, null);	
			// For type 1 a running mission is cancelled whatever the key, on the mission panel if
			// it has one open, otherwise on the guild mission page.
			if(Main.gUIManager.panelMissionGO.activeSelf && Main.gUIManager.panelMission.curMissionID != 0) {
				Main.gUIManager.panelMission.MissionCancel();
			} else if (Main.gUIManager.panelGuild.pageMission.gameObject.activeSelf && Main.gUIManager.panelGuild.pageMission.curMissionID != 0) {
				Main.gUIManager.panelGuild.GuildMissionCancel();
			}
		}
		else if(iActionType == 2)
		{
			if(iErrorKey == 1)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_3"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 2)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_4"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 3)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_5"), (int)PopupMessageReason.NONE, null);	
			else if(iErrorKey == 4)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_6"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 5)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_7"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 6)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_9"), (int)PopupMessageReason.NONE, null);	
			else if(iErrorKey == 7)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_10"), (int)PopupMessageReason.NONE, null);
			else if(iErrorKey == 8)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_11"), (int)PopupMessageReason.NONE, null);	
			else if(iErrorKey == 9)
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_12"), (int)PopupMessageReason.NONE, null);	
		}
		else if(iActionType == 3)
		{
			 Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ACTION_ERROR_8"), (int)PopupMessageReason.NONE, null);
		}
	}

	public override void CB_CollectionList(List<uint> collectionID, List<ushort> collectionType)
	{
		// collectionType 0 means partner, and any other value means item. The counters only rise
		// when an entry is new, so syncing the same IDs again leaves them unchanged. Example:
		// partners 101 and 102 sharing one display ID add 1 to partnerCardCollectNum. Unknown
		// partner IDs are skipped.
		for(int i = 0; i < collectionType.Count; i++)
		{
			if(collectionType[i] == 0)
			{
				RTPPartnerCSV partner = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(collectionID[i]);
				if(partner != null && !sPartnerCollection.Contains(partner.Char_Display_id))
				{
					partnerCardCollectNum ++;
					sPartnerCollection.Add(partner.Char_Display_id);
				}
			}
			else
			{
				if(!sItemCollection.Contains(collectionID[i]))
				{
					itemCardCollectNum ++;
					sItemCollection.Add(collectionID[i]);
				}
			}
		}
	}
	
	/// <summary>
	/// When money earned is above 0, both amounts fill the placeholders of the first message. When
	/// it is 0, the second message is shown without any amounts.
	/// </summary>
	public override void CB_SellCardResult(uint iMoneyEarn, uint iCMoneyEarn)
	{
		if(iMoneyEarn > 0)
		{
			string s = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SELL_CARD_MESSAGE_1");
			s = string.Format(s, iMoneyEarn, iCMoneyEarn);
			Main.ShowPopUpBox(s, (int)PopupMessageReason.NONE, null);
		}
		else
		{
			string s = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SELL_CARD_MESSAGE_2");
			Main.ShowPopUpBox(s, (int)PopupMessageReason.NONE, null);
		}
	}

	public override void CB_PKBattleResult(byte iBattleType, bool bIsWin, uint iMoneyChange, string strEnemyName, 
						uint iRewardItemID, uint renown, uint exp, bool canFightAgain)
	{
		// Battle types 4 and 5 return before anything happens, so the result panel, canShowPopup
		// and the waiting panel are left as they were.
		if(iBattleType == 4 || iBattleType == 5)
			return;
		Main.gUIManager.panelPKResult.SetupResult(iBattleType, bIsWin, iMoneyChange, strEnemyName, iRewardItemID, renown, exp, canFightAgain);
		Main.gUIManager.panelPKResultGO.SetActive(true);
		Main.gUIManager.panelPKResult.ShowPanel();
		Main.gUIManager.canShowPopup = false;
		// Only a paper reward plays the stack-item animation here.
		if(iRewardItemID > 0)
		{
			RTPItemCSV itemData = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData(iRewardItemID);
			if(itemData.Item_type == RTPItemCSV.ITEM_TYPE_PAPER)
			{
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, iRewardItemID, 1);
			}
		}
		Main.HideWaitingPanel();
	}
	
	public override void CB_DailyReward(ushort iRewardID, uint iRewardPartnerID, uint iRewardItemID)
	{
		// The reward is stored on the player as well, so the values remain available after the
		// panel is closed or when the panel object does not exist yet.
		m_RewardID = iRewardID;
		m_RewardPartnerID = iRewardPartnerID;
		m_RewardItemID = iRewardItemID;
		
		if ( Main.gUIManager.panelDayLoginGO != null )
		{	
			Main.gUIManager.panelDayLogin.SetData(m_RewardID, m_RewardPartnerID, m_RewardItemID);
			Main.gUIManager.panelDayLoginGO.SetActive(true);
		}
	}
	
	/// <summary>
	/// Result 0 is success. Failures look up a key built from the result code; for example, 2 gives
	/// MSG_CHARGE_SHOP_ERROR_2.
	/// </summary>
	public override void CB_BuyItemsInChangeShop(byte iResult, uint chargeShopID, List<uint> IDTypeList, List<uint> IDList)
	{
		Main.HideWaitingPanel();
		RTPChargeShop chargeShopData = null;
		if(iResult == 0)
		{	
			// The pack is found by scanning the values for chargebox_ListID, which is also the map
			// key. The first match posts the purchase message, with the 0| prefix, to the message
			// panel.
			foreach(KeyValuePair<uint, RTPChargeShop> kv in sChargeShopMap)
			{
				if(kv.Value.chargebox_ListID == chargeShopID)
				{	
					chargeShopData = kv.Value; 
					string _MessageBoxString = "0|" + Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BUY_SUCCESS") + kv.Value.chargebox_Name ;
					Main.gUIManager.panelMessage.SetMessage(_MessageBoxString);
					break;
				}
			}
			// Reward animations play only for packs of chargebox_type 1. ID type 1 is a partner, 2
			// an item and 7 a gem, other types are ignored, and every reward counts as 1.
			if(chargeShopData != null && chargeShopData.chargebox_type == 1){
				if(IDTypeList != null)
				{
					RTPItemCSV item = null;
					for(int i = 0; i < IDTypeList.Count; i++)
					{
						uint idType = IDTypeList[i];
						if(idType == 1)
						{	
							Main.CardGet(IDList[i], 0);
						}
						else if(idType == 2)
						{
							item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( IDList[i] );
							if(item != null)
							{
								if(item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER
								|| item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM
								|| item.Item_type == RTPItemCSV.ITEM_TYPE_STAMP)
								{	
									Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, IDList[i], 1);
								}
								else
								{
									Main.CardGet(0, IDList[i]);
								}
							}
						}
						else if(idType == 7)
						{
							Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_GEM, 0, 1);
						}
					}
				}	
			}
			// The purchase sound plays on every success, even when the pack was not found in the
			// cache.
			Main.playSound("Audio/rtp_sfx26");
		}	
		else
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHARGE_SHOP_ERROR_" + iResult), (int)PopupMessageReason.NONE, null);
	}
	
	public override void CB_MixProduct(uint resultType, uint resultID)
	{
		Main.HideWaitingPanel();
		// A result ID of 0 means the mix failed. Otherwise popups are blocked while the composite
		// result panel is shown.
		if(resultID == 0)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_MIX_ITEM_RESULT_1"), (int)PopupMessageReason.NONE, null);
		}
		else
		{
			Main.gUIManager.canShowPopup = false;
			Main.ShowCompositeResultPanel(resultType, resultID);
		}
	}
	
	public override void CB_SynCardListRewardGrp( NetGroup rewardGrp )
	{
		cardListRewardGrp = rewardGrp;
	}
	
	/// <summary>
	/// Even an empty group refreshes the partner panel and notifies subscribers, so listeners hear
	/// about every sync.
	/// </summary>
	public override void CB_SynTeamFormationGrp(NetGroup teamGrp)
	{
		if(teamGrp.GetCount() > 0)
		{	
			for (int i = 0; i < teamGrp.GetCount(); i++) 
			{	
				RTPTeamFormation team = (RTPTeamFormation)teamGrp.GetChild(i);
				if (sTeamFormationMap.ContainsKey(team.teamNo)) 
				{
					sTeamFormationMap.Remove(team.teamNo);
				}
				sTeamFormationMap.Add(team.teamNo, team);
			}
		}
		if(Main.gUIManager.panelMainPartner != null)
		{
			Main.gUIManager.panelMainPartner.RefreshMenu();
		}
		if(gameEventTeamFormationSync != null)
			gameEventTeamFormationSync();
	}
	
	public override void CB_SynChainBattleGrp(NetGroup chainGrp)
	{
		// Only the group's first child is kept, and an empty group clears gChainBattle.
		// Subscribers are notified in both cases.
		bool _hasBattle = (chainGrp.GetCount() > 0);
		gChainBattle = _hasBattle ? (RTPChainBattle)chainGrp.GetChild(0) : null;
		if(gameEventChainBattleSync != null)
			gameEventChainBattleSync();
	}	
	
	public override void CB_GetCardListReward(uint iGroupID , uint iRewardCount, uint iItemType, uint iItemID, uint iItemCount )
	{
		Main.HideWaitingPanel();
		// A group ID of 0 means failure. Item type codes match the mail attachments: 1 item, 2
		// partner, 4 money and 7 gem; other codes show nothing.
		if(iGroupID > 0)
		{	
			if(iItemType == 1)
			{
				RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( iItemID );
				if(item != null)
				{
					if(item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER
					|| item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM
					|| item.Item_type == RTPItemCSV.ITEM_TYPE_STAMP)
					{	
						Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, iItemID, iItemCount);
					}
					else
					{
						Main.CardGet(0, iItemID);
					}
				}
			}
			else if(iItemType == 2)
			{
				Main.CardGet(iItemID, 0);
			}
			else if(iItemType == 4)
			{
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_MONEY, 0, iItemCount);
			}
			else if(iItemType == 7)
			{
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_GEM, 0, iItemCount);
			}
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_REWARD_GOT_FAIL"), (int)PopupMessageReason.NONE, null);
		}
	}	
	
	public override void CB_PingCheck(uint iTime, uint iServerTime)
	{
	}	
	
	public override void CB_ShareReward(ushort iRewardID, uint iRewardPartnerID, uint iRewardItemID)
	{
		// Reward ID 0 means failure. When both IDs are set the item name is used; when neither
		// resolves, the message is shown with an empty name.
		if(iRewardID== 0)
		{ //領取獎勵失敗	
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SHARE_REWARD_FAIL"), (int)PopupMessageReason.NONE, null);
		}
		else
		{
			string itemName = string.Empty;
			if(iRewardItemID > 0)
			{
				RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( iRewardItemID );
				if(item != null)
				{
					itemName = item.Name;
				}
			}
			else if(iRewardPartnerID > 0)
			{	
				RTPPartnerCSV partner = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(iRewardPartnerID);
				if(partner != null)
				{
					itemName = partner.Char_NickName;
				}
			}
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SHARE_REWARD_GOT") + itemName, 
						   (int)PopupMessageReason.NONE, null);
			
		}
	}
	
	public override void CB_PerformNewbieAction(uint iStep)
	{
		// Step 0 from the server means the tutorial is finished, and it is completed once unless
		// it already was. Any other step rolls the tutorial panel back to that step without
		// touching TutorialCompleted.
		ServerTutorialStep = (int)iStep;
		if(	ServerTutorialStep == 0 )
		{
			if(Main.gPlayer.TutorialCompleted)
				return;
			if(Main.gUIManager.panelTutorial != null)
				Main.gUIManager.panelTutorial.TutorialComplete();
			Main.gPlayer.TutorialCompleted = true;
			
		}
		else
		{
			if(Main.gUIManager.panelTutorial != null)
			{
				Main.gUIManager.panelTutorial.RollBackTutorial(ServerTutorialStep);
			}
		}
	}

	public override void CB_GetRankingList(byte iType, uint iCurRanking , uint iLastUpdateTime, 
				uint iRanking, uint iTotalSize, NetGroup rankGroup, uint guildPoint)
	{
		Main.gUIManager.panelRankList.SetupList(iType, iCurRanking, iLastUpdateTime, iRanking, iTotalSize, rankGroup, guildPoint);
	}

	public override void CB_GetReviewReward(bool bSuccess)
	{
	}

	public override void CB_ResetStoryChapter(uint iChapterID, bool bSuccess)
	{
		// Looks up each quest of the chapter in the quest table and resets its mission detail,
		// skipping empty table entries and quests without a detail. A failed reset does nothing.
		if(bSuccess)
		{
			List<RTPQuestCSV> _questInfoList = Main.gGlobal.gCSVManager.m_rtpQuestData.GetQuestInfoList(iChapterID);
			for ( int i = 0 ; i < _questInfoList.Count ; i++ )
			{
				RTPQuestCSV missionData = _questInfoList[i];
				if(missionData == null)
				{
					continue;
				}
				MissionDetial _md = Main.gUIManager.panelMission.GetMissionDetail(missionData.Quest_Id);
				if(_md == null)
				{
					continue;
				}
				_md.ResetStoryQuest();
			}
		}
	}
	
	public override void CB_RandomEnemyList(NetGroup reGroup, bool bIsFullList, uint weatherId, uint terrainId)
	{
		// A full list replaces both enemy maps; otherwise the entries are merged in one by one.
		if(bIsFullList)
		{
			sCompletedEnemyMap.Clear();
			sProcessingEnemyMap.Clear();
		}
		for(int i = 0; i < reGroup.GetCount(); i++)
		{	
			RTPRandomEnemy enemy = (RTPRandomEnemy)reGroup.GetChild(i);
			// Battle states 2 and 3 count as finished; every other state stays in the processing
			// map.
			bool isCompletedEnemy = (enemy.battleState == 2 ||
									 enemy.battleState == 3);
			if(isCompletedEnemy)
			{
				if(sCompletedEnemyMap.ContainsKey(enemy.acctID))
				{
					sCompletedEnemyMap.Remove(enemy.acctID);
				}
				sCompletedEnemyMap.Add(enemy.acctID, enemy);
				// A finished enemy is removed from the processing map by its UID while being
				// stored in the completed map by account ID.
				if(sProcessingEnemyMap.ContainsKey(enemy.UID))
				{
					sProcessingEnemyMap.Remove(enemy.UID);
				}
			}
			else
			{
				if(sProcessingEnemyMap.ContainsKey(enemy.UID))
				{
					sProcessingEnemyMap.Remove(enemy.UID);
				}
				sProcessingEnemyMap.Add(enemy.UID, enemy);
			}
			// The popup only appears on incremental updates, and reading gAccount.UID requires an
			// account to be set at that point. Example: state 0, 500 of 500 HP and owned by this
			// account triggers the strong-enemy animation and the boss detail panel.
			if(!bIsFullList && enemy.battleState == 0 
				&& enemy.curHp == enemy.maxHp && enemy.acctID == gAccount.UID)
			{ //已經沒人打，BOSS 已經血滿且在線上時，出現 Popup
				Main.SetStrongEnemyAnim(enemy.enemyID, enemy.level, false);
				Main.gUIManager.panelBossDetail.InitWithData(enemy, weatherId, terrainId, false);
			}
		}
		
		// The boss list is rebuilt once, after the whole group has been processed.
		if (Main.gUIManager.panelBossList != null)
		{
			Main.gUIManager.panelBossList.SetupList();
		}					
	}
	
	public override void CB_GetRandomEnemyDetail(uint iRandomEnemyUID, NetGroup reRecordGroup, uint terrainId, uint weatherId)
	{
		if(Main.gUIManager.panelBossDetail != null && Main.gUIManager.panelBossDetailGO.activeSelf)
		{
			Main.gUIManager.panelBossDetail.SetupHitList(iRandomEnemyUID, reRecordGroup, terrainId, weatherId);
		}
	}

	public override void CB_DoAttackRandomEnemy(uint iRandomEnemyUID, byte iResult)
	{
		Main.HideWaitingPanel();
		// Results 1, 2 and 4 close the boss detail panel after their message, while 3, 5 and 6
		// leave it open. Any other result only hides the waiting panel.
		if(iResult == 1)
		{	
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_1"), (int)PopupMessageReason.NONE, null);
			if(Main.gUIManager.panelBossDetail != null && Main.gUIManager.panelBossDetailGO.activeSelf)
			{
				Main.gUIManager.panelBossDetail.HidePanel();
			}
		}
		else if(iResult == 2)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_2"), (int)PopupMessageReason.NONE, null);
			if(Main.gUIManager.panelBossDetail != null && Main.gUIManager.panelBossDetailGO.activeSelf)
			{
				Main.gUIManager.panelBossDetail.HidePanel();
			}
		}
		else if(iResult == 3)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_3"), (int)PopupMessageReason.NONE, null);
		}
		else if(iResult == 4)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_4"), (int)PopupMessageReason.NONE, null);
			if(Main.gUIManager.panelBossDetail != null && Main.gUIManager.panelBossDetailGO.activeSelf)
			{
				Main.gUIManager.panelBossDetail.HidePanel();
			}
		}
		else if(iResult == 5)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_5"), (int)PopupMessageReason.NONE, null);
		}
		else if(iResult == 6)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BOSS_ATTACK_MESSAGE_6"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_RefreshGMoney()
	{
	}
	#endregion
	
	#region guild rpc
	public override void CB_SynNoGuild()
	{
		// Only sets the pending no-guild popup flag when a guild is currently known; gGuild itself
		// is left unchanged here.
		if(gGuild != null)
		{
			Main.isNoGuildPopupWait = true;
		}
	}
	
	public override void CB_SynGuild( NetObject pGuild )
	{
		Debug.Log("CB_SynGuild");
		gGuild = (RTPGuild)pGuild;
		if(Main.gUIManager.panelGuildGO != null)
		{
			Main.gUIManager.panelGuild.InitPanel();
		}
	}
	
	/// <summary>
	/// iType 0 is a full member list (the map is cleared first and the lists are rebuilt at the
	/// end), 1 adds or updates members, and 2 removes them.
	/// </summary>
	public override void CB_SynGuildMember(byte iType, NetGroup memberGrp)
	{
		if(iType == 0)
		{
			sGuildMemberMap.Clear();
		}
		for(int i = 0; i < memberGrp.GetCount(); i++)
		{	
			RTPGuildMember member = (RTPGuildMember)memberGrp.GetChild(i);
			if(sGuildMemberMap.ContainsKey(member.memberUID))
			{
				sGuildMemberMap.Remove(member.memberUID);
			}
			
			// For types other than 2, a leader row (post 2) or assistant row (post 1) writes to
			// gGuild, so the guild must already be synced when such rows arrive.
			if(iType != 2)
			{
				if(member.post == 2)
				{	
					gGuild.leaderName = member.nickName;
					gGuild.leaderUID = member.memberUID;
					if(Main.gUIManager.panelGuild != null)
					{
						Main.gUIManager.panelGuild.GuildLeaderUpdate(member.nickName);
					}
				}
				if(member.post == 1)
				{
					gGuild.assistantName = member.nickName;
					gGuild.assistantUID = member.memberUID;
					if(Main.gUIManager.panelGuild != null)
					{
						Main.gUIManager.panelGuild.GuildAssistantUpdate(member.nickName);
					}
				}	
				// The player's own row updates the local post and contribution; reading
				// gAccount.UID requires an account.
				if(member.memberUID == gAccount.UID)
				{
					guildPost = member.post;
					guildContribution = member.resource;
				}	
			}
			
			if(Main.gUIManager.panelGuild != null)
			{
				// Only types 1 and 2 update the panels one member at a time; type 0 relies on the
				// full rebuild after the loop.
				if(iType == 1)
				{
					Main.gUIManager.panelGuildSelectGuardList.AddMember(member);
					Main.gUIManager.panelGuild.GuildAddMember(member);
				}  
				else if(iType == 2) 
				{
					Main.gUIManager.panelGuild.GuildDeleteMember(member.memberUID);
					Main.gUIManager.panelGuildSelectGuardList.DeleteMember(member.memberUID);
				}
			}
			if(iType == 2)
			{
				sGuildMemberMap.Remove(member.memberUID);
			}
			else
			{
				sGuildMemberMap.Add(member.memberUID, member);
			}
			// Removing the current leader or assistant blanks the matching name and UID on gGuild
			// and on the panel.
			if(iType == 2)
			{   //刪除工會成員時，要檢查是不是把上下包拔掉(設為空字串)
				if(member.post == 2)
				{	
					gGuild.leaderName = string.Empty;
					gGuild.leaderUID = 0;
					if(Main.gUIManager.panelGuild != null)
					{
						Main.gUIManager.panelGuild.GuildLeaderUpdate(string.Empty);
					}
				}
				if(member.post == 1)
				{
					gGuild.assistantName = string.Empty;
					gGuild.assistantUID = 0;
					if(Main.gUIManager.panelGuild != null)
					{
						Main.gUIManager.panelGuild.GuildAssistantUpdate(string.Empty);
					}
				}
			}
		}
		// After a full list, the guild member list and the guard selection list are rebuilt from
		// the new map, for whichever of the two panels exists.
		if(iType == 0)
		{
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.SetupGuildMemberList();
			}	
			if(Main.gUIManager.panelGuildSelectGuardList != null)
			{
				Main.gUIManager.panelGuildSelectGuardList.SetupList();
			}
		}
	}
	
	public override void CB_SynGuildItemList(List<uint> itemIDVec, List<uint> coolDownVec)
	{
		// Item IDs and cooldowns are parallel lists read at the same index, and each pair replaces
		// any earlier cooldown for that item.
		for (int i=0; i<itemIDVec.Count; i++) 
		{
			if (sGuildItemHisMap.ContainsKey(itemIDVec[i])) 
			{
				sGuildItemHisMap.Remove(itemIDVec[i]);
			}
			sGuildItemHisMap.Add(itemIDVec[i], coolDownVec[i]);
		}
	}
	
	public override void CB_GuildDoQuest(byte result)
	{
		Main.HideWaitingPanel();
		Main.gUIManager.panelGuild.GuildMissionCancel();
		Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DO_QUEST_FAIL"), (int)PopupMessageReason.NONE, null);
	}
	
	public override void CB_GuildQuestRewards(uint guildExp, uint bonusGuildExp, uint partner_id, uint item_id, byte rewardType)
	{
		// The message fields are built the same way as in CB_Rewards, with the 2| prefix and
		// colour markup on nonzero guild exp.
		Main.gUIManager.panelGuild.GuildMissionRewardReceive(guildExp, bonusGuildExp, partner_id, item_id, rewardType);
		string _s = "2|{0}|{1}|{2}";
		string _exp = (guildExp > 0) ? "[00DD00]"+ guildExp.ToString() + "[-]" : guildExp.ToString();
		string _bonusExp = (bonusGuildExp > 0) ? "[00DD00]"+ bonusGuildExp.ToString() + "[-]" : bonusGuildExp.ToString();
		string _MessageBoxString  = string.Format(_s,_exp,_bonusExp,_exp);
		
		Main.gUIManager.panelMessage.SetMessage(_MessageBoxString);
		// Paper and stack items play the stack animation, element items the element animation, and
		// any other type plays nothing.
		if( item_id > 0) 
		{
			RTPItemCSV _item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( item_id );
			if ( _item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER ||
				 _item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM ) 
			{
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, item_id, 1);
			} 
			else if ( _item.Item_type == RTPItemCSV.ITEM_TYPE_ELEMENT ) 
			{ 
				Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_ELEMENT, item_id, 1);
			}
		} 
	}

	public override void CB_GuildCreate(byte iResult)
	{
		// Success closes the creation panel if it is open. In every case the waiting panel is
		// hidden afterwards.
		if(iResult == 0)
		{	
			if(Main.gUIManager.panelGuildCreateGO.activeSelf)
			{
				Main.gUIManager.panelGuildCreate.HidePanel();
			}
		}
		else
		{
			// Result codes map to messages: 1 gives _2; 2 gives _4 if a guild is already known
			// locally, otherwise _3; 3 gives _5; 4 gives _6; any other code keeps _1.
			string _content = "MSG_GUILD_ACTION_ERROR_1";
			if(iResult == 1)
			{
				_content = "MSG_GUILD_ACTION_ERROR_2";
			}
			else if(iResult == 2)
			{
				// 已有工會時由服務器告知
				if(gGuild != null)
				{
					_content = "MSG_GUILD_ACTION_ERROR_4";
				}
				else
				{
					_content = "MSG_GUILD_ACTION_ERROR_3";
				}
			}
			else if(iResult == 3)
			{
				_content = "MSG_GUILD_ACTION_ERROR_5";
			}
			else if(iResult == 4)
			{
				// 已無勢力可選時由服務器告知
				_content = "MSG_GUILD_ACTION_ERROR_6";
			}
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(_content), (int)PopupMessageReason.NONE, null);
		}
		
		Main.HideWaitingPanel();
	}
	
	/// <summary>
	/// Results go to the guild panel and to the guild list panel, whichever are active, so both can
	/// receive the same group.
	/// </summary>
	public override void CB_GuildSearch( uint iRank , uint iTotalSize , NetGroup guildGrp, uint iCurApplyUID)
	{
		// 工會搜尋
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildSearchResult(iRank, iTotalSize, guildGrp);
		}
		
		// 舉劍入口
		if(Main.gUIManager.panelGuildListGO.activeSelf)
		{
			Main.gUIManager.panelGuildList.SetupList(iRank, iTotalSize, guildGrp, iCurApplyUID);
		}
	}
	
	public override void CB_GuildApply( byte iResult )
	{
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildApplyReply(iResult);
		}
	}
	
	public override void CB_GuildHistory(uint iLastMsgNo, NetGroup histGrp)
	{
		if(Main.gUIManager.panelGuild != null && Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildHistoryUpdate(iLastMsgNo, histGrp);
		}
	}
	
	public override void CB_GuildMemberFunction( uint iTargetID , byte iAction , byte iResult)
	{
		// On success, action 1 accepts and action 0 rejects an applicant; both remove the
		// applicant from the list and close the request popup. Other actions show nothing on
		// success. On failure, action 2 shows the quit error and every other action the generic
		// error.
		if(iResult == 0)
		{ // success
			if(iAction == 1)
			{ // accept
				Main.gUIManager.panelGuild.GuildRemoveApplicant(iTargetID);
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_PAGE_APPLICANT_ACCEPT_APPLICANT"), (int)PopupMessageReason.NONE, null);
				if(Main.gUIManager.panelGuildJoinRequestPopGO.activeSelf)
				{
					Main.gUIManager.panelGuildJoinRequestPop.HidePanel();
				}
			}
			else if(iAction == 0)
			{ // refuse
				Main.gUIManager.panelGuild.GuildRemoveApplicant(iTargetID);
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_PAGE_APPLICANT_REJECT_APPLICANT"), (int)PopupMessageReason.NONE, null);
				if(Main.gUIManager.panelGuildJoinRequestPopGO.activeSelf)
				{
					Main.gUIManager.panelGuildJoinRequestPop.HidePanel();
				}
			}
		}
		else
		{ // failed
			if(iAction == 2)
			{ // quit
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_QUIT_ERROR"), (int)PopupMessageReason.NONE, null);
			}
			else
			{
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
			}
		}
	}
	
	public override void CB_GuildEditInfoMsg(byte iResult)
	{
		// Success closes whichever of the announcement and description editors is open.
		if(iResult == 0)
		{ // success
			if(Main.gUIManager.panelGuildModifyAnnoGO.activeSelf)
			{
				Main.gUIManager.panelGuildModifyAnno.HidePanel();
			}
			if(Main.gUIManager.panelGuildModifyDescGO.activeSelf)
			{
				Main.gUIManager.panelGuildModifyDesc.HidePanel();
			}			
		}
		else 
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_GuildEditPost(byte iResult)
	{
		// Errors are only shown while the guild panel is open; success shows nothing.
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			if(iResult != 0)
			{
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null); 
			}
		}
	}

	public override void CB_GuildSendChatMsg(byte iType, List<uint> timeVec, List<string> nameVec, List<string> msgVec)
	{
		if(Main.gUIManager.panelGuild != null)
		{
			Main.gUIManager.panelGuild.GuildBBSUpdate(iType, timeVec, nameVec, msgVec);
		}
	}
	
	public override void CB_GuildItemBuy(byte iResult, uint iItemID, List<uint> IDTypeList, List<uint> IDList, uint coolDown )
	{
		Main.HideWaitingPanel();
		if(iResult == 0)
		{
			//receive items
			for(int i = 0; i < IDTypeList.Count; i++)
			{
				// In this handler ID type 1 is a partner and 2 an item, and any other type is
				// ignored.
				uint idType = IDTypeList[i];
				if(idType == 1)
				{	
					Main.CardGet(IDList[i], 0);
				}
				else if(idType == 2)
				{
					RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( IDList[i] );
					if(item != null)
					{
						// Any item type from paper up counts as a stack item here, unlike the explicit
						// type lists used by the other purchase handlers.
						if(item.Item_type >= RTPItemCSV.ITEM_TYPE_PAPER)
						{	
							Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, IDList[i], 1);
						}
						else
						{
							Main.CardGet(0, IDList[i]);
						}
					}
				}
			}
			
			Main.playSound("Audio/rtp_sfx26");
			
			// The cooldown from the reply is stored and pushed to the store panel, so the bought
			// item shows its new cooldown without waiting for a resync.
			if(sGuildItemHisMap.ContainsKey(iItemID)) 
			{
				sGuildItemHisMap.Remove(iItemID);
			}
			sGuildItemHisMap.Add(iItemID, coolDown );
			
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildUpdateStoreItem(iItemID, coolDown );
			}  
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_GuildGetApplyList(NetGroup applyGrp)
	{
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildApplyListUpdate(applyGrp);
		}
	}
	
	public override void CB_GuildActivateBuff(byte iResult)
	{
		Main.HideWaitingPanel();
		if(iResult != 0)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_GuildRerollBuff(byte iResult)
	{
		Main.HideWaitingPanel();
		if(iResult != 0)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
		}
	}

	public override void CB_GuildChangeDefPost(byte iResult)
	{
		if(iResult == 0)
		{
			if(Main.gUIManager.panelGuildSelectGuardListGO.activeSelf)
			{
				Main.gUIManager.panelGuildSelectGuardList.hidePanel();
			}
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_ACTION_ERROR_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_GuildGetBattleTargetList(NetGroup pTargetGuildList)
	{
		if(Main.gUIManager.panelGuildTargetListGO.activeSelf)
		{
			Main.gUIManager.panelGuildTargetList.SetupList(pTargetGuildList);
		}
	}
	
	public override void CB_GuildDeclareBattle(byte iResult)
	{
		// Results are only shown while the guild panel is open, and the waiting panel is hidden in
		// every case. Codes 1 to 4 map to errors 10 to 13, and other failures map to error 1.
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			if(iResult != 0)
			{
				string _content = "MSG_GUILD_ACTION_ERROR_1";
				if(iResult == 1)
				{
					_content = "MSG_GUILD_ACTION_ERROR_10";
				}
				else if(iResult == 2)
				{
					_content = "MSG_GUILD_ACTION_ERROR_11";
				}
				else if(iResult == 3)
				{
					_content = "MSG_GUILD_ACTION_ERROR_12";
				}
				else if(iResult == 4)
				{
					_content = "MSG_GUILD_ACTION_ERROR_13";
				}
				Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(_content), (int)PopupMessageReason.NONE, null);
			}
			else
			{
				if(Main.gUIManager.panelGuildConfirmWarGO.activeSelf)
				{
					Main.gUIManager.panelGuildConfirmWar.HidePanel();
				}
				if(Main.gUIManager.panelGuildTargetListGO.activeSelf)
				{
					Main.gUIManager.panelGuildTargetList.HidePanel();
				}
			}
		}
		Main.HideWaitingPanel();
	}
	
	public override void CB_GuildBattleAttack(byte iResult, uint iResGet)
	{
		// On success, the resources gained fill the placeholder of the stronghold message, which
		// is posted with the 0| prefix. Codes 1 to 3 map to errors 7 to 9, and any other failure
		// maps to error 1.
		if(iResult == 0)
		{
			Main.HideWaitingPanel();
			string _s = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_PAGE_WAR_STRONGHOLD_BATTLE_END");
			string _MessageBoxString = "0|" + string.Format(_s, iResGet.ToString());
			Main.gUIManager.panelMessage.SetMessage(_MessageBoxString);
		}
		else
		{
			string _content = "MSG_GUILD_ACTION_ERROR_1";
			if(iResult == 1)
			{
				_content = "MSG_GUILD_ACTION_ERROR_7";
			}
			else if(iResult == 2)
			{
				_content = "MSG_GUILD_ACTION_ERROR_8";
			}
			else if(iResult == 3)
			{
				_content = "MSG_GUILD_ACTION_ERROR_9";
			}
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(_content), (int)PopupMessageReason.NONE, null);
			Main.HideWaitingPanel();
		}
	}
	
	public override void CB_GuildGetBattleHistory(NetGroup battleHistoryGrp)
	{
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildBattleHistoryUpdate(battleHistoryGrp);
		}
	}
	#endregion
		
	public override void CB_GetHelper(List<uint> helperIDVec, List<string> helperNameVec, List<uint> helperCharacterIDVec, uint iGeneralSkill)
	{
		if(Main.gUIManager.panelBossHelp != null && Main.gUIManager.panelBossHelpGO.activeSelf)
		{
			Main.gUIManager.panelBossHelp.SetupHelpList(helperIDVec, helperNameVec, helperCharacterIDVec, iGeneralSkill);
		}
	}
	
	public override void CB_SetEnableDefendTeam(byte iResult)
	{
		if(iResult == 1)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ENABLE_DEFEND_TEAM_REPLY_0"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_DoChallengeQuest(byte result)
	{
		Main.HideWaitingPanel();
		// Results 0 and 8 show no popup; every other result shows the challenge failure message.
		if(result != 0 && result != 8)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHALLENGE_REPLY_0"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_ChallengeQuestRewards(byte iRewardType, uint iRewardID, uint iRewardCount)
	{
		Main.HideWaitingPanel();
		// Item rewards pass the count to the stack animation, or show one card for other item
		// types. Gem rewards animate the count.
		if(iRewardType == RTPChallengeCSV.REWARD_TYPE_ITEM)
		{
			RTPItemCSV item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( iRewardID );
			if(item != null)
			{
				if(item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER
				|| item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM
				|| item.Item_type == RTPItemCSV.ITEM_TYPE_STAMP )
				{	
					Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM, iRewardID, iRewardCount);
				}
				else
				{
					Main.CardGet(0, iRewardID);
				}
			}
		}
		else if(iRewardType == RTPChallengeCSV.REWARD_TYPE_GEM)
		{
			Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_GEM, 0, iRewardCount);
		}
		else if(iRewardType == RTPChallengeCSV.REWARD_TYPE_PARTNER)
		{
			// Plays one card animation per copy, so a count of 3 shows the partner card three
			// times.
			for(uint i = 0 ; i < iRewardCount ; i++) {
				Main.CardGet(iRewardID, 0);
			}
		}
		Debug.Log("CB_ChallengeQuestRewards (" + iRewardType + ", " + iRewardID + ", " + iRewardCount + ")");
	}

	public override void CB_AddExtraAttribute(byte result, uint partnerUID)
	{
		Main.gUIManager.panelPartnerDetail.panelStrengthInfo.AddExtraAttributeCallBack(result);
	}
	
	#region dungeon
		
	public override void CB_DoChainBattle(byte iResult)
	{
		Main.HideWaitingPanel();
		// Success freezes the dungeon panel, and a failure unfreezes it. Codes 2 and 3 have their
		// own messages; every other nonzero code shows the REPLY_1 text.
		if(iResult == 0)
		{
			Main.gUIManager.panelDungeon.freezePanel = true;
		}
		else
		{
			Main.gUIManager.panelDungeon.freezePanel = false;
			string _content = "MSG_DUNGEON_DO_CHAIN_BATTLE_REPLY_1";
			if(iResult == 2)
			{
				_content = "MSG_DUNGEON_DO_CHAIN_BATTLE_REPLY_2";
			}
			else if(iResult == 3)
			{
				_content = "MSG_DUNGEON_DO_CHAIN_BATTLE_REPLY_3";
			}
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(_content), (int)PopupMessageReason.NONE, null);
		}
	}
		
	public override void CB_ChainBattleSummary(uint iLastHighestScore, uint iEndingScore)
	{
		Main.SetDungeonCompleteAnim(iEndingScore, iLastHighestScore);	
	}
	
	public override void CB_ResetChainBattle(byte iResult)
	{
		Main.HideWaitingPanel();
		if(iResult == 0)
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DUNGEON_RESET_CHAIN_BATTLE_REPLY_0"), (int)PopupMessageReason.NONE, null);
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DUNGEON_RESET_CHAIN_BATTLE_REPLY_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_ChainBattleRecover(byte iResult)
	{
		Main.HideWaitingPanel();
		// Codes 1 to 6 choose their own message; 0 and any other code show REPLY_0.
		string _content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_0";
		if(iResult == 1)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_1";
		}
		if(iResult == 2)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_2";
		}
		if(iResult == 3)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_3";
		}
		if(iResult == 4)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_4";
		}
		if(iResult == 5)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_5";
		}
		if(iResult == 6)
		{
			_content = "MSG_DUNGEON_CHAIN_BATTLE_RECOVER_REPLY_6";
		}
		Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get(_content), (int)PopupMessageReason.NONE, null);
	}
	
	public override void CB_ChainBattleAddAttrib(byte iResult)
	{
		Main.HideWaitingPanel();
		// Success closes the point allocation panel; any other result shows the error message and
		// leaves the panel open.
		if(iResult == 0)
		{
			Main.gUIManager.panelDungeonPointAllocation.HidePanel();
		}
		else 
		{	
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_DUNGEON_CHAIN_BATTLE_ADD_ATTRIB_REPLY_1"), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_ChainBattleTurnResult(uint iCBUID, byte iBattleType, uint iWaveNum, string targetNickName, 
		uint iBGID,
		NetGroup battleUnitData, NetGroup battleTurnData)
	{
		// A turn from a different chain battle, arriving while one is being collected, is logged
		// and dropped. Example: with battleUID 42, a turn for 43 is ignored; with battleUID 0 it
		// is accepted and 43 becomes the current chain.
		if(battleUID != 0 && iCBUID != battleUID){
			Debug.Log("CB_ChainBattleTurnResult receive wrong chain battle data");
			Debug.Log("iCBUID: " + iCBUID + " != battleUID: " + battleUID);
		}else{
			battleUID = iCBUID;
			BattleInfo _info = new BattleInfo();
			_info.battleType = iBattleType;
			_info.waveNum = iWaveNum;
			_info.targetNickName = targetNickName;
			// Same background rule as for single battles: 0 or any value above 8 is replaced by a
			// random value from 1 to 7.
			_info.bgID = (iBGID <= 0 || iBGID >8) ? (uint)UnityEngine.Random.Range(1, 8) : iBGID;
			_info.battleUnitData = battleUnitData;
			_info.battleTurnData = battleTurnData;
			battleInfos.Add(_info);	
		}
	}

	public override void CB_ChainBattleResult(uint iCBUID, uint iTotalWave, NetObject battleResult, string targetTeamName)
	{
		// A result for a different chain is only logged, and the turns already collected stay in
		// place. A matching result shows all collected turns as a chain battle and then clears
		// battleUID and battleInfos.
		if(battleUID != 0 && iCBUID != battleUID){
			Debug.Log("CB_ChainBattleResult receive wrong chain battle result");
			Debug.Log("iCBUID: " + iCBUID + " != battleUID: " + battleUID);
		}else{
			Main.HideWaitingPanel();
			Main.gUIManager.needShowBattle = true;
			Main.gUIManager.canShowPopup = false;
			
			Main.gUIManager.battleScene.InitBattleScene(battleInfos, battleResult, true, iTotalWave, targetTeamName, false);
			battleUID = 0;
			battleInfos.Clear ();
		}
	}
	#endregion
	
	public override void CB_ConvertAccountInfo(byte iResult)
	{
		Main.gUIManager.panelSystemSetting.ConvertAccountCB(iResult);
	}
	
	
	#region country war
	public override void CB_GetCountryWarTownStatusAndReserve(NetObject reserveResult, NetObject attackReserve,
						 														uint guildScore,NetObject randomEnemy)
	{
		// All three arguments are cast without a null check before being passed to the country war
		// panel.
		RTPCountryWarReserveAndSupply reserve = (RTPCountryWarReserveAndSupply)reserveResult;
		RTPCountryWarReserveAndSupply attackres = (RTPCountryWarReserveAndSupply) attackReserve;
		RTPCountryWarRandomEnemy enemy = (RTPCountryWarRandomEnemy) randomEnemy;
		Main.gUIManager.panelCountryWar.SetTownInfo(reserve, attackres, guildScore);
		Main.HideWaitingPanel();
		Main.gUIManager.panelCountryWar.UpdateTownRandomEnemy(enemy, true);
	}
		
	public override void CB_ChangeBaseCity(byte iResult)
	{
		Main.gUIManager.panelCountryWar.ChangeBaseCityResult(iResult);
	}
		
	public override void CB_ChangeGuardMember(byte iResult)
	{
		Main.gUIManager.panelCountryWar.ChangeGuardMemberResult(iResult);
	}	
		
	public override void CB_JoinCountryWarBattle(byte iResult, NetObject reserve, uint guildScore)
	{
		// reserve may be null, and the panel then receives null instead of a cast result.
		RTPCountryWarReserveAndSupply res = null;
		if(reserve != null){
			res = (RTPCountryWarReserveAndSupply)reserve;
		}
		Main.gUIManager.panelCountryWar.JoinBattleResult(iResult, res, guildScore);
	}
		
	public override void CB_AddCountryWarSupply(byte iResult, uint supplyCount, NetObject reserveResult)
	{
		Main.HideWaitingPanel();
		RTPCountryWarReserveAndSupply res = (RTPCountryWarReserveAndSupply)reserveResult;
		Main.gUIManager.panelCountryWar.addSupplyResult(iResult, supplyCount, res);
	}	
		
	public override void CB_HelpCountryWarBattle(byte iResult, NetObject reserve, uint guildScore)
	{
		RTPCountryWarReserveAndSupply res = null;
		if(reserve != null){
			res = (RTPCountryWarReserveAndSupply)reserve;
		}
		Main.gUIManager.panelCountryWar.HelpBattleResult(iResult, res, guildScore);
	}
		
	/// <summary>
	/// Builds the same single BattleInfo as CB_BattleResult and starts the battle scene. This
	/// handler does not step the tutorial.
	/// </summary>
	public override void CB_HelpCountryWarBattleResult(NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, string targetNickName,
													   NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID, 
													   uint iWeatherID, uint iTerrainID)
	{
		Main.HideWaitingPanel();
		Main.gUIManager.needShowBattle = true;
		Main.gUIManager.canShowPopup = false;
		battleUID = 0;
		battleInfos.Clear ();
		BattleInfo _info = new BattleInfo();
		_info.battleType = iBattleType;
		_info.targetNickName = targetNickName;
		_info.bgID = (iBGID <= 0 || iBGID >8) ? (uint)UnityEngine.Random.Range(1, 8) : iBGID;
		_info.battleUnitData = battleUnitData;
		_info.battleTurnData = battleTurnData;
		_info.guildName = guildName;
		_info.helperUID = iHelperUID;
		_info.helperCharacterID = iHelperCharacterID;
		_info.weatherID = iWeatherID;
		_info.terrainID = iTerrainID;
		battleInfos.Add(_info);		
		Main.gUIManager.battleScene.InitBattleScene(battleInfos, battleResult, false, 0, string.Empty, false);
	}
		
	public override void CB_GetGuildMissionList(List<uint> missionList)
	{
		Main.gUIManager.panelGuild.pageMission.SetupList(missionList);
	}
		
		
	public override void CB_GuildSearchByCountryWar(uint iRank , uint iTotalSize , NetGroup guildGrp,uint iCurApplyUID)
	{
		// 工會搜尋
		if(Main.gUIManager.panelGuildGO.activeSelf)
		{
			Main.gUIManager.panelGuild.GuildSearchByCountryWarResult(iRank, iTotalSize, guildGrp);
		}
		
		// 舉劍入口
		if(Main.gUIManager.panelGuildListGO.activeSelf)
		{
			Main.gUIManager.panelGuildList.SetupList(iRank, iTotalSize, guildGrp, iCurApplyUID);
		}
	}
	
	public override void CB_CountrywarContBattle(byte iResult)
	{
		// Failures look up a key built from the result code, for example
		// MSG_COUNTRYWAR_JOIN_BATTLE_FAIL_2, and close the all-battle panel. The waiting panel is
		// hidden in both cases.
		if(iResult == 0)
		{	
			Main.gUIManager.panelCountryWar.ContBattleResult(iResult);
		}
		else
		{
			Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COUNTRYWAR_JOIN_BATTLE_FAIL_" + iResult ), (int)PopupMessageReason.NONE, null);
			Main.gUIManager.panellAllBattleGO.SetActive(false);
		}
		Main.HideWaitingPanel();
	}


	/// <summary>
	/// Same flow as CB_BattleResult, except that the last InitBattleScene argument is true and no
	/// tutorial step is taken.
	/// </summary>
	public override void CB_JoinCountryWarBattleResult(NetGroup battleUnitData, NetGroup battleTurnData, byte iBattleType, string targetNickName,
													   NetObject battleResult, uint iBGID, string guildName, uint iHelperUID, uint iHelperCharacterID,
													   uint iWeatherID, uint iTerrainID)
	{		
		Main.HideWaitingPanel();
		Main.gUIManager.needShowBattle = true;
		Main.gUIManager.canShowPopup = false;
		battleUID = 0;
		battleInfos.Clear ();
		BattleInfo _info = new BattleInfo();
		_info.battleType = iBattleType;
		_info.targetNickName = targetNickName;
		_info.bgID = (iBGID <= 0 || iBGID >8) ? (uint)UnityEngine.Random.Range(1, 8) : iBGID;
		_info.battleUnitData = battleUnitData;
		_info.battleTurnData = battleTurnData;
		_info.guildName = guildName;
		_info.helperUID = iHelperUID;
		_info.helperCharacterID = iHelperCharacterID;
		_info.weatherID = iWeatherID;
		_info.terrainID = iTerrainID;
		battleInfos.Add(_info);		
		Main.gUIManager.battleScene.InitBattleScene(battleInfos, battleResult, false, 0, string.Empty, true);
		
		battleUID = 0;
		battleInfos.Clear ();
	}
		
	public override void CB_CountryWarTimeRecover(byte iResult)
	{
		Main.gUIManager.panelCountryWar.recoverTirenessResult(iResult);
	}
	
	public override void CB_SynCountryWarStatus(bool isCountryPeriod, uint currentSectionEndtime)
	{
		// Without the country war panel, the period cannot be shown, so GetCountryWarStatus is
		// called instead.
		if (Main.gUIManager.panelCountryWar != null) 
		{
			Main.gUIManager.panelCountryWar.UpdateCountryWarPeriod(isCountryPeriod, currentSectionEndtime);
		}
		else 
		{ // 沒有 gUIManager 無法顯示戰況，重抽使用者
			GetCountryWarStatus();
		}
	}
	
	public override void CB_GetCountryWarTownReward (List<uint> rewardList)
	{
		Main.gUIManager.panelGuild.pageStore.GetCountryWarTownRewardResult(rewardList);
	}

	public override void CB_CountryWarBattleSummarize(byte iResult, uint guildScore)
	{
		Main.gUIManager.panelCountryWar.SummarizeStatusResult(iResult, guildScore);
	}

	public override void CB_GetCountryWarRankingList(byte iType, uint iCurRanking , uint iLastUpdateTime, 
				uint iRanking, uint iTotalSize, NetGroup rankGroup)
	{
		Main.gUIManager.panelCountryWar.SetupRankingList(iType, iCurRanking, iLastUpdateTime, iRanking, iTotalSize, rankGroup);
	}

	public override void CB_GetAllOccupyingTown(List<uint> townList)
	{
		
	}
	
	public override void CB_GetAllMemberInGuard(List<uint> memberIdList, List<uint> townIdList)
	{
		Main.gUIManager.panelCountryWar.SyncAllGuardMember(memberIdList, townIdList);
	}
		
		
	/// <summary>
	/// Cities already cached are updated in place through UpdateAttr, so existing RTPCountryWarCity
	/// objects stay the same instances. Statuses are replaced outright. The town effects are
	/// refreshed even when both groups are empty.
	/// </summary>
	public override void CB_RefreshTowns(NetGroup townList, NetGroup statusList)
	{
		if(townList.GetCount() > 0)
		{
			for(int i = 0; i < townList.GetCount(); i++)
			{	
				RTPCountryWarCity town = (RTPCountryWarCity)townList.GetChild(i);
				if(sCountryWarCityMap.ContainsKey(town.cityId))
				{
					sCountryWarCityMap[town.cityId].UpdateAttr(town);
				}
				else
				{	
					sCountryWarCityMap.Add(town.cityId, town);
				}
			}
		}
		if(statusList.GetCount() > 0)
		{
			for(int i = 0; i < statusList.GetCount(); i++)
			{	
				RTPCountryWarCityStatus status = (RTPCountryWarCityStatus)statusList.GetChild(i);
				if(sCountryWarCityStatusMap.ContainsKey(status.cityId))
				{
					sCountryWarCityStatusMap.Remove(status.cityId);
				}
				sCountryWarCityStatusMap.Add(status.cityId, status);
			}
		}
		Main.gUIManager.panelCountryWar.CWShowTownEffects();
	}
	
	public override void CB_GetCountryWarRandomEnemyDetail(uint iRandomEnemyUID, NetGroup reRecordGroup)
	{
		if(Main.gUIManager.panelCountryWarBossDetail != null && Main.gUIManager.panelCountryWarBossDetailGO.activeSelf)
		{	
			Main.gUIManager.panelCountryWarBossDetail.SetupHitList(iRandomEnemyUID, reRecordGroup);
		}
	}
		
	/// <summary>
	/// Same replace-by-cityId logic as the status part of CB_RefreshTowns, but without any panel
	/// refresh.
	/// </summary>
	public override void CB_SynCountryWarStatusGrp(NetGroup statusGrp)
	{
		if(statusGrp.GetCount() > 0)
		{	
			for(int i = 0; i < statusGrp.GetCount(); i++)
			{	
				RTPCountryWarCityStatus status = (RTPCountryWarCityStatus)statusGrp.GetChild(i);
				if(sCountryWarCityStatusMap.ContainsKey(status.cityId))
				{
					sCountryWarCityStatusMap.Remove(status.cityId);
				}
				sCountryWarCityStatusMap.Add(status.cityId, status);
			}
		}
	}
		
	/// <summary>
	/// Unlike CB_RefreshTowns, this replaces each city object instead of updating it, so references
	/// to the old object stop tracking the cache.
	/// </summary>
	public override void CB_SynCountryWarCityGrp(NetGroup cityBattleGrp)
	{
		if(cityBattleGrp.GetCount() > 0)
		{	
			for(int i = 0; i < cityBattleGrp.GetCount(); i++)
			{	
				RTPCountryWarCity city = (RTPCountryWarCity)cityBattleGrp.GetChild(i);
				if(sCountryWarCityMap.ContainsKey(city.cityId))
				{
					sCountryWarCityMap.Remove(city.cityId);
				}
				sCountryWarCityMap.Add(city.cityId, city);
			}
		}
	}
		
	/// <summary>
	/// The city must already be in sCountryWarCityMap, because the indexer read throws
	/// KeyNotFoundException for a missing key.
	/// </summary>
	public override void CB_UpdateCountryWarCity(NetObject city,uint currentGuildScore)
	{
		if(city != null)
		{
			RTPCountryWarCity updatedCity = (RTPCountryWarCity)city;
			sCountryWarCityMap[updatedCity.cityId].UpdateAttr(updatedCity);
			if(updatedCity.cityId == Main.gUIManager.panelCountryWar.currentCityId)
			{
				Main.gUIManager.panelCountryWar.CWUpdateTownGuildScore(currentGuildScore);
				Main.gUIManager.panelCountryWar.CWUpdateScores();
				Main.gUIManager.panelCountryWar.CWUpdateWinSide();
			}
		}
	}
		
	/// <summary>
	/// The indexer assignment adds or replaces the entry, so an unknown status is accepted, unlike
	/// a city update. The city guild display is refreshed for any city, while the weather, enemy
	/// and defender refreshes only run for the city the panel is showing.
	/// </summary>
	public override void CB_UpdateCountryWarStatus(NetObject status)
	{
		if(status != null)
		{
			RTPCountryWarCityStatus cityStatus = (RTPCountryWarCityStatus)status;
			sCountryWarCityStatusMap[cityStatus.cityId] = cityStatus;
			if(cityStatus.cityId == Main.gUIManager.panelCountryWar.currentCityId)
			{
				Main.gUIManager.panelCountryWar.CWUpdateCityWeather();
				Main.gUIManager.panelCountryWar.DisplayRandomEnemy();
				Main.gUIManager.panelCountryWar.CWUpdateDefendMemberInfo();
			}
			Main.gUIManager.panelCountryWar.CWUpdateCityGuild();
		}
	}
		
	public override void CB_SynCountryWarRandomEnemy(NetObject randomEnemy, bool isInit)
	{
		RTPCountryWarRandomEnemy enemy = (RTPCountryWarRandomEnemy) randomEnemy;
		Main.gUIManager.panelCountryWar.UpdateTownRandomEnemy(enemy, isInit);
	}
	#endregion
	
	#region copper shop
	
	public override void CB_RequestCopperShopList( NetGroup copperShopData, List<uint> itemIDVec, List<uint> coolDownVec, List<uint> remainCountVec)
	{
		// A repeat sync replaces the product map. The cooldown and remaining-count maps are only
		// merged, so entries for items missing from the new lists remain.
		if (hasCopperShopSync) 
		{
			sCopperShopMap.Clear ();
		}

		// Item IDs, cooldowns and remaining counts are parallel lists read at the same index, so
		// the last two must be at least as long as the first.
		for (int i=0; i<itemIDVec.Count; i++) 
		{
			if (sCopperShopItemCoolDownMap.ContainsKey (itemIDVec [i])) 
			{
				sCopperShopItemCoolDownMap.Remove (itemIDVec [i]);
			}
			sCopperShopItemCoolDownMap.Add (itemIDVec [i], coolDownVec [i]);
			
			if (sCopperShopItemRemainCountMap.ContainsKey (itemIDVec [i])) 
			{
				sCopperShopItemRemainCountMap.Remove (itemIDVec [i]);
			}
			sCopperShopItemRemainCountMap.Add (itemIDVec [i], remainCountVec [i]);
		}
		
		for (int i=0; i<copperShopData.GetCount(); i++) 
		{	
			RTPCopperShop _cs = ( RTPCopperShop )copperShopData.GetChild( i );
			if ( sCopperShopMap.ContainsKey( _cs.copperbox_ListID ) )
			{
				sCopperShopMap.Remove( _cs.copperbox_ListID );
			}
			sCopperShopMap.Add( _cs.copperbox_ListID , _cs );
		}
		
		Main.gGlobal.gCopperShopData = copperShopData;
		
		if ( Main.gUIManager.panelCopperShop != null ) 
		{
			Main.gUIManager.panelCopperShop.InitProduct( copperShopData );
		}
		
		hasCopperShopSync = true;
	}
	
	/// <summary>
	/// Result 0 is success. Only packs of copperbox_type 0 play reward animations, and the ID type
	/// codes match the charge shop: 1 partner, 2 item, 7 gem. Failures look up a key built from the
	/// code, for example MSG_COPPER_SHOP_BUY_ERROR_2.
	/// </summary>
	public override void CB_BuyItemsInCopperShop( byte iResult , uint copperShopID , List< uint > IDTypeList , List< uint > IDList )
	{
		Main.HideWaitingPanel();
		RTPCopperShop copperShopData = null;
		if ( iResult == 0 )
		{	
			foreach( KeyValuePair<uint , RTPCopperShop> kv in sCopperShopMap )
			{
				if ( kv.Value.copperbox_ListID == copperShopID )
				{	
					copperShopData = kv.Value; 
					string _bMessageBoxString = "0|" + Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_BUY_SUCCESS") + kv.Value.copperbox_Name ;
					Main.gUIManager.panelMessage.SetMessage(_bMessageBoxString);
					break;
				}
			}
			if( copperShopData != null && copperShopData.copperbox_type == 0 )
			{
				if( IDTypeList != null )
				{
					RTPItemCSV item = null;
					for(int i = 0 ; i < IDTypeList.Count ; i++)
					{
						uint idType = IDTypeList[ i ];
						if ( idType == 1 )
						{	
							Main.CardGet( IDList[ i ] , 0 );
						}
						else if ( idType == 2 )
						{
							item = Main.gGlobal.gCSVManager.m_rtpItemData.GetRTPItemData( IDList[ i ] );
							if ( item != null )
							{
								if ( item.Item_type == RTPItemCSV.ITEM_TYPE_PAPER
					        	  || item.Item_type == RTPItemCSV.ITEM_TYPE_STACK_ITEM
					        	  || item.Item_type == RTPItemCSV.ITEM_TYPE_STAMP )
								{	
									Main.StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_STACK_ITEM , IDList[ i ] , 1);
								}
								else
								{
									Main.CardGet( 0 , IDList[ i ] );
								}
							}
						}
						else if ( idType == 7 )
						{
							Main.StackItemGet( PanelPopupGetItemAnim.ANIM_ITEM_TYPE_GEM , 0 , 1 );
						}
					}
				}	
			}
			Main.playSound( "Audio/rtp_sfx26" );
		}	
		else
		{
			Main.ShowPopUpBox( Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COPPER_SHOP_BUY_ERROR_" + iResult ) , (int)PopupMessageReason.NONE, null );
		}
	}
	
	public override void CB_ChangeTeamAsMainTeam( byte iResult  )
	{
		// Success updates the formation panel, shows a confirmation and switches to the main
		// partner panel. Failures use a key built from the result code.
		if ( iResult == 0 )
		{
			Main.gUIManager.panelFormation.CB_SetAsMainTeam();
			
			Main.ShowPopUpBox( Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_TEAM_AS_MAIN_TEAM_SUCCESS"), (int)PopupMessageReason.NONE, null);
			Main.gUIManager.SwapPanel(Main.gUIManager.panelMainPartnerGO);
		}
		else 
		{
			Main.ShowPopUpBox( Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_TEAM_AS_MAIN_TEAM_ERROR_" + iResult ), (int)PopupMessageReason.NONE, null);
		}
	}
	
	public override void CB_SellItemsInCopperShop( byte iResult )
	{
		// Success refreshes the shop's stamp and copper coin display. Failure keys append the code
		// with no separator; for example, 2 looks up MSG_COPPER_SHOP_SELL_FAIL2.
		if ( iResult == 0 )
		{
			Main.gUIManager.panelCopperShop.RefreshStampAndCopperCoin();
			Main.ShowPopUpBox( Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COPPER_SHOP_SELL_SUCCESS") , (int)PopupMessageReason.NONE, null );
		}
		else
		{
			Main.ShowPopUpBox( Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_COPPER_SHOP_SELL_FAIL"+iResult ) , (int)PopupMessageReason.NONE, null );
		}
		
	}
	
	#endregion
}	
