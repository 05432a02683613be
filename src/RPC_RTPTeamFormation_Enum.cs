/// <summary>
/// ushort codes in 21800–21899. CL_State is an alias of REQ_STATE, so both hold 21881 and are
/// indistinguishable once cast.
/// </summary>
public enum RPC_RTPTeamFormation_Enum : ushort
{
  RTPTeamFormation_CLASSID = 21800, // 0x00005528
  RPC_RTPTeamFormation_ENUM_ST = 21800, // 0x00005528
  RPC_RTPTeamFormation_UP_STATE = 21874, // 0x00005572
  RPC_RTPTeamFormation_REQ_STATE = 21881, // 0x00005579
  RPC_RTPTeamFormation_CL_State = RPC_RTPTeamFormation_REQ_STATE,
  RPC_RTPTeamFormation_ENUM_ED = 21899, // 0x0000558B
}
