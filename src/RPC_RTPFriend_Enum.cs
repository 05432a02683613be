/// <summary>
/// ushort codes in 20400–20499, with the class id at the start, UP_STATE 20450 and REQ_STATE 20459.
/// </summary>
public enum RPC_RTPFriend_Enum : ushort
{
  RTPFriend_CLASSID = 20400, // 0x00004FB0
  RPC_RTPFriend_ENUM_ST = 20400, // 0x00004FB0
  RPC_RTPFriend_UP_STATE = 20450, // 0x00004FE2
  RPC_RTPFriend_REQ_STATE = 20459, // 0x00004FEB
  RPC_RTPFriend_ENUM_ED = 20499, // 0x00005013
}
