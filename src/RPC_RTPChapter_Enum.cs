/// <summary>
/// ushort codes in 20700–20799, where REQ_STATE 20701 lies directly after the start, below UP_STATE
/// 20737.
/// </summary>
public enum RPC_RTPChapter_Enum : ushort
{
  RTPChapter_CLASSID = 20700, // 0x000050DC
  RPC_RTPChapter_ENUM_ST = 20700, // 0x000050DC
  RPC_RTPChapter_UP_STATE = 20737, // 0x00005101
  RPC_RTPChapter_REQ_STATE = 20701, // 0x000050DD
  RPC_RTPChapter_ENUM_ED = 20799, // 0x0000513F
}
