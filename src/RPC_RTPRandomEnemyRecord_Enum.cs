/// <summary>
/// ushort codes in 21100–21199 where the class id, the start and UP_STATE all equal 21100 and so
/// compare equal; REQ_STATE is 21105.
/// </summary>
public enum RPC_RTPRandomEnemyRecord_Enum : ushort
{
  RTPRandomEnemyRecord_CLASSID = 21100, // 0x0000526C
  RPC_RTPRandomEnemyRecord_ENUM_ST = 21100, // 0x0000526C
  RPC_RTPRandomEnemyRecord_UP_STATE = 21100, // 0x0000526C
  RPC_RTPRandomEnemyRecord_REQ_STATE = 21105, // 0x00005271
  RPC_RTPRandomEnemyRecord_ENUM_ED = 21199, // 0x000052CF
}
