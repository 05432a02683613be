/// <summary>
/// ushort codes spanning 21300–21399, with UP_STATE 21371 and REQ_STATE 21384 inside that block.
/// </summary>
public enum RPC_RTPGuildMember_Enum : ushort
{
  RTPGuildMember_CLASSID = 21300, // 0x00005334
  RPC_RTPGuildMember_ENUM_ST = 21300, // 0x00005334
  RPC_RTPGuildMember_UP_STATE = 21371, // 0x0000537B
  RPC_RTPGuildMember_REQ_STATE = 21384, // 0x00005388
  RPC_RTPGuildMember_ENUM_ED = 21399, // 0x00005397
}
