/// <summary>
/// This is the only data block here with a callback id, CB_AddValueResult, at 20073. The block
/// spans 20000 to 20099.
/// </summary>
public enum RPC_RTPAccount_Enum : ushort
{
  RTPAccount_CLASSID = 20000, // 0x00004E20
  RPC_RTPAccount_ENUM_ST = 20000, // 0x00004E20
  RPC_RTPAccount_UP_STATE = 20044, // 0x00004E4C
  RPC_RTPAccount_REQ_STATE = 20058, // 0x00004E5A
  RPC_RTPAccount_CB_AddValueResult = 20073, // 0x00004E69
  RPC_RTPAccount_ENUM_ED = 20099, // 0x00004E83
}

/// <summary>
/// Requests the client sends to the account object.
/// </summary>
public enum RPC_RTPAccount_Remote_Enum : ushort
{
  RPC_TPAccount_AddValueResult = 20001,
}
