/// <summary>
/// Block spans 21200 to 21299. REQ_STATE at 21203 is lower than UP_STATE.
/// </summary>
public enum RPC_RTPGuild_Enum : ushort
{
  RTPGuild_CLASSID = 21200, // 0x000052D0
  RPC_RTPGuild_ENUM_ST = 21200, // 0x000052D0
  RPC_RTPGuild_UP_STATE = 21252, // 0x00005304
  RPC_RTPGuild_REQ_STATE = 21203, // 0x000052D3
  RPC_RTPGuild_ENUM_ED = 21299, // 0x00005333
}
