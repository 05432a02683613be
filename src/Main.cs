using System;
using UnityEngine;
using Dradenia.Network;
using RPGNetwork.Pt;

/// <summary>
/// The start of the client, the MonoBehaviour Unity calls. Awake builds the global state, loads the
/// design tables, registers the rpc codes and net object classes and connects to the server; Update
/// hands each received packet to its handler, sends the login when asked and runs the player's
/// timers. The static helpers are what the handlers call to show things.
/// </summary>
public class Main : MonoBehaviour
{
	public static Global gGlobal;
	public static UIManager gUIManager;
	public static ImageManager gImgManager;
	public static PlayerStatusEnum gPlayerStatus;
	/// <summary>
	/// 0 for the game's own account, above 0 for a Facebook or Weibo login.
	/// </summary>
	public static int sociallogin = 0;
	public static int guestAcct = 0;
	public static bool isNoGuildPopupWait = false;
	/// <summary>
	/// Set to have the next Update send the login request with gGlobal's name and password.
	/// </summary>
	public static bool StartLogin = false;

	/// <summary>
	/// The settings that point the client at a server; without them it uses Global.Host and Port.
	/// </summary>
	public const string SERVER_HOST_SETTING = "GAME_SERVER_HOST";
	public const string SERVER_PORT_SETTING = "GAME_SERVER_PORT";

	/// <summary>
	/// The server's clock minus the local one, from the last SetServerTime.
	/// </summary>
	private static TimeSpan serverTimeOffset = TimeSpan.Zero;

	public static Player gPlayer
	{
		get { return gGlobal.gPlayer; }
	}

	void Awake()
	{
		gGlobal = new Global();
		gGlobal.Initialize();
		RegisterNetObjects();
		gImgManager = new ImageManager();
		gUIManager = GameObject.Find("UI Root").GetComponent<UIManager>();

		gGlobal.m_LoginName = PlayerPrefs.GetString("rtpLogin", string.Empty);
		gGlobal.m_Password = PlayerPrefs.GetString("rtpPwd", string.Empty);

		string host = Environment.GetEnvironmentVariable(SERVER_HOST_SETTING);
		if (!string.IsNullOrEmpty(host))
		{
			gGlobal.Host = host;
		}
		string port = Environment.GetEnvironmentVariable(SERVER_PORT_SETTING);
		if (!string.IsNullOrEmpty(port))
		{
			gGlobal.Port = int.Parse(port);
		}
		if (gGlobal.gSocketTCP.Connect(gGlobal.Host, gGlobal.Port))
		{
			gPlayerStatus = PlayerStatusEnum.InConnect;
		}
		else
		{
			ShowPopUpBox(gGlobal.gCSVManager.m_stringTableData.Get("MSG_SERVER_OFF"), (int)PopupMessageReason.SERVER_OFF, null);
		}
	}

	void Update()
	{
		PacketBuff packetBuff;
		while ((packetBuff = gGlobal.gSocketTCP.PopPacket()) != null)
		{
			Dispatch(packetBuff);
		}

		if (gGlobal.gSocketTCP.NeedToLogin)
		{
			gGlobal.gSocketTCP.NeedToLogin = false;
			gGlobal.gMessageService.Reconnect(gGlobal.m_LoginName, gGlobal.m_Password, (byte)sociallogin);
		}

		if (StartLogin)
		{
			StartLogin = false;
			gPlayerStatus = PlayerStatusEnum.InLogin;
			ShowWaitingPanel(5, string.Empty);
			gGlobal.gMessageService.StartLogin(0, gGlobal.m_LoginName, gGlobal.m_Password, false, (byte)sociallogin);
		}

		// A no-guild sync (Player.CB_SynNoGuild) is told once a popup may show; the guild is dropped
		// when the player confirms.
		if (isNoGuildPopupWait && gUIManager.canShowPopup)
		{
			isNoGuildPopupWait = false;
			ShowPopUpBox(gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_NO_GUILD"), (int)PopupMessageReason.NONE, delegate
			{
				gPlayer.gGuild = null;
				gUIManager.panelGuildGO.SetActive(false);
			});
		}

		gPlayer.Update();
	}

	/// <summary>
	/// Calls every _AddRpcEnum once and registers the concrete class of every net object the
	/// server may send, by class id.
	/// </summary>
	public static void RegisterNetObjects()
	{
		MessageService_Client._AddRpcEnum();
		Player_Client._AddRpcEnum();
		RTPAccount_Client._AddRpcEnum();
		RTPPartner_Client._AddRpcEnum();
		RTPItem_Client._AddRpcEnum();
		RTPMail_Client._AddRpcEnum();
		RTPFriend_Client._AddRpcEnum();
		QuestHis_Client._AddRpcEnum();
		StackItem_Client._AddRpcEnum();
		RTPChapter_Client._AddRpcEnum();
		RTPPreFightResult_Client._AddRpcEnum();
		RTPCardListReward_Client._AddRpcEnum();
		RTPRandomEnemy_Client._AddRpcEnum();
		RTPRandomEnemyRecord_Client._AddRpcEnum();
		RTPGuild_Client._AddRpcEnum();
		RTPGuildMember_Client._AddRpcEnum();
		RTPGuildInvite_Client._AddRpcEnum();
		RTPGuildHistory_Client._AddRpcEnum();
		RTPGuildBattleRecord_Client._AddRpcEnum();
		RTPTeamFormation_Client._AddRpcEnum();
		RTPChainBattle_Client._AddRpcEnum();
		BattleUnit_Client._AddRpcEnum();
		UpgradeInfo_Client._AddRpcEnum();
		RTPChargeShop_Client._AddRpcEnum();
		RTPCopperShop_Client._AddRpcEnum();
		RTPCountryWarCityStatus_Client._AddRpcEnum();
		RTPCountryWarReserveAndSupply_Client._AddRpcEnum();
		RTPCountryWarCity_Client._AddRpcEnum();
		RTPCountryWarCityRecord_Client._AddRpcEnum();
		RTPCountryWarRandomEnemy_Client._AddRpcEnum();
		RTPCountryWarRandomEnemyRecord_Client._AddRpcEnum();
		RTPCountryWarRank_Client._AddRpcEnum();

		NetObject.RegisterClass((ushort)RPC_Player_Enum.Player_CLASSID, () => new Player());
		NetObject.RegisterClass((ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID, () => new RTPAccount());
		NetObject.RegisterClass((ushort)RPC_RTPPartner_Enum.RTPPartner_CLASSID, () => new RTPPartner());
		NetObject.RegisterClass((ushort)RPC_RTPItem_Enum.RTPItem_CLASSID, () => new RTPItem());
		NetObject.RegisterClass((ushort)RPC_RTPMail_Enum.RTPMail_CLASSID, () => new RTPMail());
		NetObject.RegisterClass((ushort)RPC_RTPFriend_Enum.RTPFriend_CLASSID, () => new RTPFriend());
		NetObject.RegisterClass((ushort)RPC_QuestHis_Enum.QuestHis_CLASSID, () => new QuestHis());
		NetObject.RegisterClass((ushort)RPC_StackItem_Enum.StackItem_CLASSID, () => new RTPStackItem());
		NetObject.RegisterClass((ushort)RPC_RTPChapter_Enum.RTPChapter_CLASSID, () => new RTPChapter());
		NetObject.RegisterClass((ushort)RPC_RTPPreFightResult_Enum.RTPPreFightResult_CLASSID, () => new RTPPreFightResult());
		NetObject.RegisterClass((ushort)RPC_RTPCardListReward_Enum.RTPCardListReward_CLASSID, () => new RTPCardListReward());
		NetObject.RegisterClass((ushort)RPC_RTPRandomEnemy_Enum.RTPRandomEnemy_CLASSID, () => new RTPRandomEnemy());
		NetObject.RegisterClass((ushort)RPC_RTPRandomEnemyRecord_Enum.RTPRandomEnemyRecord_CLASSID, () => new RTPRandomEnemyRecord());
		NetObject.RegisterClass((ushort)RPC_RTPGuild_Enum.RTPGuild_CLASSID, () => new RTPGuild());
		NetObject.RegisterClass((ushort)RPC_RTPGuildMember_Enum.RTPGuildMember_CLASSID, () => new RTPGuildMember());
		NetObject.RegisterClass((ushort)RPC_RTPGuildInvite_Enum.RTPGuildInvite_CLASSID, () => new RTPGuildInvite());
		NetObject.RegisterClass((ushort)RPC_RTPGuildHistory_Enum.RTPGuildHistory_CLASSID, () => new RTPGuildHistory());
		NetObject.RegisterClass((ushort)RPC_RTPGuildBattleRecord_Enum.RTPGuildBattleRecord_CLASSID, () => new RTPGuildBattleRecord());
		NetObject.RegisterClass((ushort)RPC_RTPTeamFormation_Enum.RTPTeamFormation_CLASSID, () => new RTPTeamFormation());
		NetObject.RegisterClass((ushort)RPC_RTPChainBattle_Enum.RTPChainBattle_CLASSID, () => new RTPChainBattle());
		NetObject.RegisterClass((ushort)RPC_BattleUnit_Enum.BattleUnit_CLASSID, () => new BattleUnit());
		NetObject.RegisterClass((ushort)RPC_UpgradeInfo_Enum.UpgradeInfo_CLASSID, () => new UpgradeInfo());
		NetObject.RegisterClass((ushort)RPC_RTPChargeShop_Enum.RTPChargeShop_CLASSID, () => new RTPChargeShop());
		NetObject.RegisterClass((ushort)RPC_RTPCopperShop_Enum.RTPCopperShop_CLASSID, () => new RTPCopperShop());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarCityStatus_Enum.RTPCountryWarCityStatus_CLASSID, () => new RTPCountryWarCityStatus());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarReserveAndSupply_Enum.RTPCountryWarReserveAndSupply_CLASSID, () => new RTPCountryWarReserveAndSupply());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarCity_Enum.RTPCountryWarCity_CLASSID, () => new RTPCountryWarCity());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarRandomEnemy_Enum.RTPCountryWarRandomEnemy_CLASSID, () => new RTPCountryWarRandomEnemy());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarRandomEnemyRecord_Enum.RTPCountryWarRandomEnemyRecord_CLASSID, () => new RTPCountryWarRandomEnemyRecord());
		NetObject.RegisterClass((ushort)RPC_RTPCountryWarRank_Enum.RTPCountryWarRank_CLASSID, () => new RTPCountryWarRank());
	}

	/// <summary>
	/// MessageService ids go to gMessageService and Player ids to gPlayer; any other id is an
	/// object's own packet, and the net id after the header names the object.
	/// </summary>
	public static void Dispatch(PacketBuff packetBuff)
	{
		ushort rpcID = packetBuff.rpcID;
		if (rpcID >= (ushort)RPC_MessageService_Enum.RPC_MessageService_ENUM_ST && rpcID <= (ushort)RPC_MessageService_Enum.RPC_MessageService_ENUM_ED)
		{
			gGlobal.gMessageService.Process(rpcID, packetBuff);
		}
		else if (rpcID >= (ushort)RPC_Player_Enum.RPC_Player_ENUM_ST && rpcID <= (ushort)RPC_Player_Enum.RPC_Player_ENUM_ED)
		{
			gGlobal.gPlayer.Process(rpcID, packetBuff);
		}
		else
		{
			uint netID = 0;
			packetBuff.Read(ref netID);
			NetObject netObject = NetObject.Find(netID);
			if (netObject == null)
			{
				Debug.LogWarning("Main.Dispatch: packet " + rpcID + " for unknown object " + netID);
				return;
			}
			netObject.Process(rpcID, packetBuff);
		}
	}

	public static void ShowWaitingPanel(float seconds, string message)
	{
		gUIManager.panelWait.Show(seconds, message);
	}

	public static void HideWaitingPanel()
	{
		gUIManager.panelWait.Hide();
	}

	/// <summary>
	/// Shows the message box; onConfirm, when given, runs once the player closes it.
	/// </summary>
	public static void ShowPopUpBox(string message, int reason, Action onConfirm)
	{
		gUIManager.panelPopUpBox.Show(message, reason, onConfirm);
	}

	/// <summary>
	/// Registers a new account with gGlobal's login name, password and email.
	/// </summary>
	public static void RegisterAccount()
	{
		gPlayerStatus = PlayerStatusEnum.InRegister;
		gGlobal.gMessageService.RegisterAccount(gGlobal.m_LoginName, gGlobal.m_Password, gGlobal.m_LoginName, 0,
												(byte)sociallogin, gGlobal.m_EmailAddress, 0);
	}

	/// <summary>
	/// iServerTime is the server's clock in Unix seconds.
	/// </summary>
	public static void SetServerTime(uint iServerTime)
	{
		DateTime serverTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(iServerTime).ToLocalTime();
		serverTimeOffset = serverTime - DateTime.Now;
	}

	/// <summary>
	/// The server's clock as local time.
	/// </summary>
	public static DateTime CurrentDateTime()
	{
		return DateTime.Now + serverTimeOffset;
	}

	/// <summary>
	/// Queues a partner card (partnerID) or an item card (itemID) for the get animation.
	/// </summary>
	public static void CardGet(uint partnerID, uint itemID)
	{
		if (partnerID > 0)
		{
			StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_PARTNER, partnerID, 1);
		}
		else
		{
			StackItemGet(PanelPopupGetItemAnim.ANIM_ITEM_TYPE_ITEM, itemID, 1);
		}
	}

	public static void StackItemGet(int type, uint id, uint count)
	{
		PopupStackItem item = new PopupStackItem();
		item.type = type;
		item.id = id;
		item.count = count;
		gUIManager.panelPopupGetItemAnim.Enqueue(item);
	}

	public static void SetChapterCompleteAnim(uint chapterID, uint partnerID, uint itemID)
	{
		ShowPopUpBox(string.Format(gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAPTER_COMPLETE"), chapterID), (int)PopupMessageReason.NONE, null);
		if (partnerID > 0 || itemID > 0)
		{
			CardGet(partnerID, itemID);
		}
	}

	public static void SetDungeonCompleteAnim(uint endingScore, uint lastHighestScore)
	{
		ShowPopUpBox(string.Format(gGlobal.gCSVManager.m_stringTableData.Get("MSG_DUNGEON_COMPLETE"), endingScore, lastHighestScore), (int)PopupMessageReason.NONE, null);
	}

	/// <summary>
	/// Announces a strong enemy (a boss) that appeared for the player. The popup is the same
	/// whatever the flag.
	/// </summary>
	public static void SetStrongEnemyAnim(uint enemyID, ushort level, bool isHelper)
	{
		ShowPopUpBox(string.Format(gGlobal.gCSVManager.m_stringTableData.Get("MSG_STRONG_ENEMY_APPEAR"), enemyID, level), (int)PopupMessageReason.NONE, null);
	}

	/// <summary>
	/// The product of a mix: resultType 1 is a partner card, anything else an item.
	/// </summary>
	public static void ShowCompositeResultPanel(uint resultType, uint resultID)
	{
		if (resultType == 1)
		{
			CardGet(resultID, 0);
		}
		else
		{
			CardGet(0, resultID);
		}
	}

	/// <summary>
	/// Plays the intensify result: type 2 for an awake, 3 for a transform awake, else 0 (level up).
	/// </summary>
	public static void ShowIntensifyResultPanel(SingleCard card, UpgradeInfo orgInfo, UpgradeInfo lastInfo,
												bool isGreatSuccess, bool isAwake, bool isTransformAwake)
	{
		int type = isTransformAwake ? 3 : (isAwake ? 2 : 0);
		gUIManager.panelIntensifyAnimGO.SetActive(true);
		// The one result panel is reused: each result starts again from its first state (0).
		gUIManager.panelIntensifyAnim.animState = 0;
		gUIManager.panelIntensity.isTransformAwakeCard = isTransformAwake;
		gUIManager.panelIntensifyAnim.Play(type, card, orgInfo, lastInfo, isGreatSuccess);
	}

	public static void ShowLevelupBox()
	{
		ShowPopUpBox(string.Format(gGlobal.gCSVManager.m_stringTableData.Get("MSG_LEVEL_UP"), gPlayer.gAccount.LV), (int)PopupMessageReason.NONE, null);
	}

	/// <summary>
	/// path is a clip under Resources, e.g. "Audio/rtp_sfx26".
	/// </summary>
	public static void playSound(string path)
	{
		AudioSource source = gUIManager.GetComponent<AudioSource>();
		source.PlayOneShot(Resources.Load<AudioClip>(path));
	}
}
