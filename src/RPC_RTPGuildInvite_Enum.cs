/// <summary>
/// ushort codes in 21400–21499, where UP_STATE 21424 and REQ_STATE 21482 fall between the start and
/// the end.
/// </summary>
public enum RPC_RTPGuildInvite_Enum : ushort
{
  RTPGuildInvite_CLASSID = 21400, // 0x00005398
  RPC_RTPGuildInvite_ENUM_ST = 21400, // 0x00005398
  RPC_RTPGuildInvite_UP_STATE = 21424, // 0x000053B0
  RPC_RTPGuildInvite_REQ_STATE = 21482, // 0x000053EA
  RPC_RTPGuildInvite_ENUM_ED = 21499, // 0x000053FB
}
