/// <summary>
/// ushort codes in 21000–21099, with the class id equal to the start, UP_STATE 21017 and REQ_STATE
/// 21048.
/// </summary>
public enum RPC_RTPRandomEnemy_Enum : ushort
{
  RTPRandomEnemy_CLASSID = 21000, // 0x00005208
  RPC_RTPRandomEnemy_ENUM_ST = 21000, // 0x00005208
  RPC_RTPRandomEnemy_UP_STATE = 21017, // 0x00005219
  RPC_RTPRandomEnemy_REQ_STATE = 21048, // 0x00005238
  RPC_RTPRandomEnemy_ENUM_ED = 21099, // 0x0000526B
}
