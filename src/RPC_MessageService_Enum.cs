/// <summary>
/// ushort message codes bounded by ENUM_ST 2000 and ENUM_ED 2999, with no class id member and
/// values declared out of numeric order. The CL_ members RegisterAccount, AccountLoginReq,
/// Reconnect and BuyIAP are aliases of existing members. For example, CL_AccountLoginReq is 2158,
/// the same as StartLogin, so the two cannot be told apart once cast. HeartBeat, Logout and the two
/// broadcast members take 2001 to 2004, just above the start.
/// </summary>
public enum RPC_MessageService_Enum : ushort
{
  RPC_MessageService_ENUM_ST = 2000, // 0x000007D0
  RPC_MessageService_RegisterProxy = 2389, // 0x00000955
  RPC_MessageService_UnregisterProxy = 2660, // 0x00000A64
  RPC_MessageService_ReleaseSession = 2738, // 0x00000AB2
  RPC_MessageService_ClientDisconnect = 2579, // 0x00000A13
  RPC_MessageService_RegisterAccount = 2123, // 0x0000084B
  RPC_MessageService_StartLogin = 2158, // 0x0000086E
  RPC_MessageService_Reconnect = 2019, // 0x000007E3
  RPC_MessageService_CB_LoginResult = 2470, // 0x000009A6
  RPC_MessageService_CB_SynPlayer = 2329, // 0x00000919
  RPC_MessageService_CB_CreateAccountResult = 2273, // 0x000008E1
  RPC_MessageService_CB_ReciveMessage = 2770, // 0x00000AD2
  RPC_MessageService_CB_Logout = 2781, // 0x00000ADD
  RPC_MessageService_BuyIAPItem = 2183, // 0x00000887
  RPC_MessageService_CL_RegisterAccount = RPC_MessageService_RegisterAccount,
  RPC_MessageService_CL_AccountLoginReq = RPC_MessageService_StartLogin,
  RPC_MessageService_CL_Reconnect = RPC_MessageService_Reconnect,
  RPC_MessageService_CL_BuyIAP = RPC_MessageService_BuyIAPItem,
  RPC_MessageService_CL_PlayerHeartBeat = 2001,
  RPC_MessageService_CL_Logout = 2002,
  RPC_MessageService_CL_BroadCastMessage = 2003,
  RPC_MessageService_CB_BroadCastMessage = 2004,
  RPC_MessageService_ENUM_ED = 2999, // 0x00000BB7
}
