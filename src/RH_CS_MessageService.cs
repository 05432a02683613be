/*
 * Implements the client side of a messaging RPC service. Outgoing requests for registration,
 * login, reconnect and in-app purchase are each built in a fresh PacketBuff and sent over the
 * global TCP socket: header first, then the arguments in a fixed order, then the size. Incoming
 * packets go through Process, which reads each callback's fields in the server's order and passes
 * them to an abstract CB_ handler. MessageService implements those handlers. They update shared
 * state on Main.gGlobal (login result, current player, server time, the horseLightMsg lists) and
 * show popups with text from the string table. BattleInfo only holds battle data.
 */
using System;
using System.Collections.Generic;

using Dradenia.Network;
using UnityEngine;

public abstract class MessageService_Client
{

  	protected MessageService_Client()
	{
	}
	/// <summary>
	/// Writes one gSecretMap entry, keyed by RPC id, for each of this service's thirteen RPC ids.
	/// Four of them get 0. It touches nothing else and always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_BroadCastMessage] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_BroadCastMessage] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_Logout] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_PlayerHeartBeat] = 0;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_RegisterAccount] = 1941321197;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_AccountLoginReq] = 1833066585;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_Reconnect] = 1138180322;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_LoginResult] = 1613650165;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_SynPlayer] = 715859313;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_CreateAccountResult] = 1259869871;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_ReciveMessage] = 1917210907;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CB_Logout] = 586311079;
        Main.gGlobal.gSecretMap[(ushort)RPC_MessageService_Enum.RPC_MessageService_CL_BuyIAP] = 890057922;
		return 0;
	}

    /// <summary>
    /// Routes one incoming packet by rpcID. Each case must read its fields in exactly the order and
    /// with exactly the types the sender wrote them; one misordered Read shifts every later field.
    /// Ids not listed here, which includes every CL_ id, fall to default and the buffer is not
    /// read.
    /// </summary>
    public void Process(ushort rpcID, PacketBuff packetBuff)
    {
      // Declared outside the switch but used only by the SynPlayer case, which resets it to 0
      // before reading.
      ushort objectClassId = 0;
      switch ((RPC_MessageService_Enum)rpcID)
      {
            case RPC_MessageService_Enum.RPC_MessageService_CB_LoginResult:
                  {
                    ushort loginResult = 0;
                    packetBuff.Read(ref loginResult);
                    this.CB_LoginResult(loginResult);
                  }
            break;
            case RPC_MessageService_Enum.RPC_MessageService_CB_SynPlayer:
                  {
                    // The class id arrives before the object body, so CreateObject can build an
                    // instance of that class before its own fields are read into it by the next
                    // Read.
                    objectClassId = 0;
                    packetBuff.Read(ref objectClassId);
                    NetObject player = NetObject.CreateObject(objectClassId);
                    packetBuff.Read(ref player);
                    uint iServerTime = 0;
                    packetBuff.Read(ref iServerTime);
                    this.CB_SynPlayer(player,iServerTime);
                  }
            break;
            case RPC_MessageService_Enum.RPC_MessageService_CB_CreateAccountResult:
                  {
                    uint acctID = 0;
                    packetBuff.Read(ref acctID);
                    byte result = 0;
                    packetBuff.Read(ref result);
                    byte acctType = 0;
                    packetBuff.Read(ref acctType);
                    this.CB_CreateAccountResult(acctID,result,acctType);
                  }
            break;
            case RPC_MessageService_Enum.RPC_MessageService_CB_ReciveMessage:
                  {
                    // Both lists start empty and are filled by the following Read calls.
                    // CB_ReciveMessage later requires them to have equal counts.
                    List<string> text = new List<string>();
                    packetBuff.Read(ref text);
                    List<ushort> messageType = new List<ushort>();
                    packetBuff.Read(ref messageType);
                    this.CB_ReciveMessage(text,messageType);
                  }
            break;
            case RPC_MessageService_Enum.RPC_MessageService_CB_Logout:
                  {
                    bool bLogout = false;
                    packetBuff.Read(ref bLogout);
                    this.CB_Logout(bLogout);
                  }
            break;
      default:
        break;
      }
    }

	//注册账号
	public void RegisterAccount(string loginName, string password, string nickName, byte gangster, byte acctType, string email, byte phoneType)
	{
	    // Every send method follows the same sequence. A new buffer gets a header with the RPC id,
	    // the arguments are written in signature order, and WritePackSize runs only after the last
	    // field, once the length is known. Then the buffer is handed to RPCSend.
	    PacketBuff packetBuff = PacketBuff.CreateInstance();
		 packetBuff.WritePackHeader((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_RegisterAccount);
      // The order here, loginName, password, nickName, gangster, acctType, email, phoneType, is
      // the wire layout. Reordering these writes or changing a parameter type changes what the
      // server reads.
      packetBuff.Write(loginName);
      packetBuff.Write(password);
      packetBuff.Write(nickName);
      packetBuff.Write(gangster);
      packetBuff.Write(acctType);
      packetBuff.Write(email);
      packetBuff.Write(phoneType);
      packetBuff.WritePackSize();
      Main.gGlobal.gSocketTCP.RPCSend(packetBuff,true);
	}

	//开始登陆
	public void StartLogin(uint ip, string loginName, string password, bool bReconnect, byte acctType)
	{
	    // Writes ip as a uint ahead of the credentials, and the bReconnect flag ahead of acctType.
	    PacketBuff packetBuff = PacketBuff.CreateInstance();
		 packetBuff.WritePackHeader((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_AccountLoginReq);
      packetBuff.Write(ip);
      packetBuff.Write(loginName);
      packetBuff.Write(password);
      packetBuff.Write(bReconnect);
      packetBuff.Write(acctType);
      packetBuff.WritePackSize();
      Main.gGlobal.gSocketTCP.RPCSend(packetBuff,true);
	}

	//断线重连
	public void Reconnect(string loginName, string password, byte acctType)
	{
	    // Sends the same credentials and acctType as StartLogin, without ip or the bReconnect
	    // flag, under its own RPC id.
	    PacketBuff packetBuff = PacketBuff.CreateInstance();
		 packetBuff.WritePackHeader((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_Reconnect);
      packetBuff.Write(loginName);
      packetBuff.Write(password);
      packetBuff.Write(acctType);
      packetBuff.WritePackSize();
      Main.gGlobal.gSocketTCP.RPCSend(packetBuff,true);
	}

	//登陆结果
	public abstract void CB_LoginResult(ushort loginResult);
	//同步玩家数据
	public abstract void CB_SynPlayer(NetObject player, uint iServerTime);
	//注册返回
	public abstract void CB_CreateAccountResult(uint acctID, byte result, byte acctType);
	//广播信息
	public abstract void CB_ReciveMessage(List<string> text, List<ushort> messageType);
	//是否登出
	public abstract void CB_Logout(bool bLogout);
	//购买IAP道具
	public void BuyIAPItem(string IAPKey, byte iapType, string IAPData, string currencyName)
	{
	    // Sends the four purchase strings and the type byte in signature order, with the same
	    // header/size sequence as the other requests.
	    PacketBuff packetBuff = PacketBuff.CreateInstance();
		 packetBuff.WritePackHeader((ushort)RPC_MessageService_Enum.RPC_MessageService_CL_BuyIAP);
      packetBuff.Write(IAPKey);
      packetBuff.Write(iapType);
      packetBuff.Write(IAPData);
      packetBuff.Write(currencyName);
      packetBuff.WritePackSize();
      Main.gGlobal.gSocketTCP.RPCSend(packetBuff,true);
	}

}
public class MessageService : MessageService_Client
{
    /// <summary>
    /// Names the ushort codes that the server sends to CB_LoginResult. The cast there is unchecked,
    /// so a code outside 0–15 still gets through and ends in the default branch.
    /// </summary>
    public enum LoginResultEnum : ushort
    {
        LOGIN_SUCCESSED = 0,
        LOGIN_SUCCESSED_NEED_KICK = 1,
        LOGIN_FAILED_WRONG_PASSWORD = 2,
        LOGIN_FAILED_ACC_NOT_EXISTS = 3,
        LOGIN_FAILED_ANTIHACK_TIMEOUT = 4,
        LOGIN_WAITING_CHANGESTATE = 5,
        LOGIN_VERSION_WRONG = 6,
        LOGIN_ANTIHACKING = 7,
        LOGIN_FAILED_KICKED = 8,
        LOGIN_REACTIVATE_ACCOUNT = 9,
        LOGIN_REACTIVATE_SUCCESSED = 10,
        LOGIN_REACTIVATE_FAILED = 11,
        LOGIN_SESSION_INVALID = 12,
        LOGIN_OFFLINE_CACHE_MISSING = 13,
        LOGIN_OLD_SESSION = 14,
        LOGIN_FAILED_BANNED = 15,
    }

    public override void CB_LoginResult(ushort loginResult)
    {
        Logger.LogMessage("CB_LoginResult");
        // The result is stored globally before any branch runs, so other code can read the latest
        // result even for codes that are only logged here.
        Main.gGlobal.gLoginResult = (LoginResultEnum)loginResult;
        switch (Main.gGlobal.gLoginResult)
        {
            // For a missing account, the path depends on Main.sociallogin. When it is above 0, the
            // client shows the waiting panel again and starts registration itself. Otherwise it
            // shows the generic login-failure popup.
            case LoginResultEnum.LOGIN_FAILED_ACC_NOT_EXISTS:
                Main.HideWaitingPanel();
                if (Main.sociallogin > 0)
                {
                    //fb or weibo login, try registerAccount
                    Logger.LogMessage("FB or Weibo Account Not Exists");
                    Main.ShowWaitingPanel(5, string.Empty);
                    Main.RegisterAccount();
                }
                else
                {
                    Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_LOGIN_FAIL"), (int)PopupMessageReason.NONE, null);
                }
                break;
            // A wrong password shows the same MSG_CHAR_LOGIN_FAIL text as a missing non-social
            // account, so the user cannot tell the two apart.
            case LoginResultEnum.LOGIN_FAILED_WRONG_PASSWORD:
                Main.HideWaitingPanel();
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_LOGIN_FAIL"), (int)PopupMessageReason.NONE, null);
                break;
            case LoginResultEnum.LOGIN_SUCCESSED_NEED_KICK:
                Main.HideWaitingPanel();
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_LOGIN_KICK"), (int)PopupMessageReason.NONE, null);
                break;
            // On success this only sets Player.hadLoginSuccess. The waiting panel is not hidden
            // here; CB_SynPlayer hides it when player data arrives.
            case LoginResultEnum.LOGIN_SUCCESSED:
                if (!Player.hadLoginSuccess)
                {
                    Player.hadLoginSuccess = true;
                }
                break;
            // An old session starts a socket reconnect without touching the waiting panel or
            // showing a popup.
            case LoginResultEnum.LOGIN_OLD_SESSION:
                //如果过session不对，那么就重联
                Main.gGlobal.gSocketTCP.ReconnectServer();
                break;
            case LoginResultEnum.LOGIN_FAILED_BANNED:
                Main.HideWaitingPanel();
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_LOGIN_ACCOUNT_BANNED"), (int)PopupMessageReason.NONE, null);
                break;
            // Every code without its own case is only logged, with its number, and the UI is left
            // as it was. That includes LOGIN_WAITING_CHANGESTATE, LOGIN_VERSION_WRONG,
            // LOGIN_FAILED_KICKED and the reactivate and session codes.
            default:
                Logger.LogMessage("CB_LoginResult:" + loginResult);
                break;

        }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the synced object is not a Player.
    /// </summary>
    public override void CB_SynPlayer(NetObject player, uint iServerTime)
    {
        Player rtpPlayer = (Player)player;
        // The map is copied from the old global player before the global reference is replaced.
        // After the next line the old player is no longer reachable through gGlobal.
        rtpPlayer.CopyMapFromOtherPlayer(Main.gGlobal.gPlayer);
        Main.gGlobal.gPlayer = rtpPlayer;
        Main.SetServerTime(iServerTime);
        Main.HideWaitingPanel();
		//only login run once
		GameObject gobj = GameObject.Find("LoginUIRoot");
        if (gobj != null)
        {
			gobj.SetActive(false);
			Application.LoadLevelAdditive("MainMenu");
			Main.HideWaitingPanel();
		}
    }

    public override void CB_CreateAccountResult(uint acctID, byte result, byte acctType)
    {
        // These three steps run for every result code, before the switch: connection status
        // becomes InConnect, NeedToLogin is cleared, and the waiting panel is hidden.
        Main.gPlayerStatus = PlayerStatusEnum.InConnect;
        Main.gGlobal.gSocketTCP.NeedToLogin = false;
        Main.HideWaitingPanel();
        switch (result)
        {
            case (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_NIL:
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_FAIL"), (int)PopupMessageReason.NONE, null);
                break;
            // A duplicate login name also logs out of Facebook when this was a social login
            // (sociallogin above 0).
            case (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_LOGINNAME_ALREADY_EXISTS:
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_REGISTER_MESSAGE_3"), (int)PopupMessageReason.NONE, null);
                if (Main.sociallogin>0)
                {
                    FacebookControl.instance.FBLogout();
                }
                break;
            // A duplicate nickname reuses the generic MSG_CHAR_CREATE_FAIL text, the same as
            // CREATE_ACCT_NIL.
            case (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_NICKNAME_ALREADY_EXISTS:
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_CREATE_FAIL"), (int)PopupMessageReason.NONE, null);
                break;
            case (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_SUCCESS:
                Logger.LogMessage("create account success");
                // Main.StartLogin is set to true here. Only the stored login name and password
                // differ between the two branches below.
                Main.StartLogin = true;
                //save new account and passsword for quick login
                if (Main.sociallogin==0)    //record our account and pass
                {
                    PlayerPrefs.SetString("rtpLogin", Main.gGlobal.m_LoginName);
                    PlayerPrefs.SetString("rtpPwd", Main.gGlobal.m_Password);
                }else                       //don't record facebook account
                {
                    PlayerPrefs.SetString("rtpLogin", string.Empty);
                    PlayerPrefs.SetString("rtpPwd", string.Empty);
                }
                // PlayerPrefs.Save writes the two keys to disk at once, so they survive a crash
                // that happens before the application quits.
                PlayerPrefs.Save();
                break;
            case (byte)CommonEnum.CreateAccountResultEnum.CREATE_ACCT_NO_INVITER:
                Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHAR_NO_INVIRER"), (int)PopupMessageReason.NONE, null);
                break;
            // Result bytes without a case show nothing, though the status and NeedToLogin changes
            // above have already been applied.
            default:
                break;
        }
    }

    public override void CB_Logout(bool bLogout)
    {
        Logger.LogMessage("CB_Logout...");
        // Only a true flag shows the popup, with reason SAME_ACCOUNT_LOGIN. A false flag is only
        // logged.
        if (bLogout)
        {
            Main.ShowPopUpBox(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RELOGIN_KICK"), (int)PopupMessageReason.SAME_ACCOUNT_LOGIN, null);
        }
    }

    //接收广播消息
    public override void CB_ReciveMessage(List<string> text, List<ushort> messageType)
    {
        // text and messageType are paired by index. If either list is null or their counts differ,
        // the whole batch is dropped and neither global list changes.
        if (text == null || messageType == null || text.Count != messageType.Count)
        {
            return;
        }

        for (int i = 0; i < messageType.Count; ++i)
        {
            // Type 0 empties both global lists, then puts its text in horseLightMsgListLoop. For
            // texts [a,b,c] with types [1,0,2], a is added and then wiped by b, leaving Loop=[b]
            // and List=[c].
            if (messageType[i] == 0)
            {
                Main.gGlobal.horseLightMsgListLoop.Clear();
                Main.gGlobal.horseLightMsgList.Clear();
                Main.gGlobal.horseLightMsgListLoop.Add(text[i]);                
            }
            else if(messageType[i] == 1)
            {
                // Type 1 is appended to horseLightMsgListLoop without clearing anything.
                Main.gGlobal.horseLightMsgListLoop.Add(text[i]);
            }
            else
            {
                // Any type other than 0 or 1 is appended to horseLightMsgList.
                Main.gGlobal.horseLightMsgList.Add(text[i]);
            }
        }
    }
}

//用于纯C#程序中，以便不绑在Monobehavior上
public class BattleInfo {
    /// <summary>
    /// Fields only, with no behaviour; until assigned, the numbers are 0 and the strings and
    /// NetGroups are null.
    /// </summary>
    public byte battleType;                     //战斗类型
    public uint waveNum;                        //当前大关,攻打boss用，开始为0
    public string targetNickName;                //作为对手玩家的Nickname
    public uint bgID;                           //背景编号
    public NetGroup battleUnitData;             //角色激活的数据
    public NetGroup battleTurnData;             //每一回合的数据
    public string guildName;                    //rival guild's name
    public uint helperUID;                      //helper uid, 0 = no helper
    public uint helperCharacterID;              //helper's characterID to get image name
    public uint weatherID;                      //weather ID
    public uint terrainID;                      //terrain ID
}
