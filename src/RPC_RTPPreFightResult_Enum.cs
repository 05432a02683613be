/// <summary>
/// ushort codes in 20800–20899 with the class id equal to the start; REQ_STATE 20867 comes below
/// UP_STATE 20890.
/// </summary>
public enum RPC_RTPPreFightResult_Enum : ushort
{
  RTPPreFightResult_CLASSID = 20800, // 0x00005140
  RPC_RTPPreFightResult_ENUM_ST = 20800, // 0x00005140
  RPC_RTPPreFightResult_UP_STATE = 20890, // 0x0000519A
  RPC_RTPPreFightResult_REQ_STATE = 20867, // 0x00005183
  RPC_RTPPreFightResult_ENUM_ED = 20899, // 0x000051A3
}
