/// <summary>
/// ushort codes in the 30600–30799 block, where the class id and the start share 30600 and so
/// compare equal.
/// </summary>
public enum RPC_BattleResult_Enum : ushort
{
  BattleResult_CLASSID = 30600, // 0x00007788
  RPC_BattleResult_ENUM_ST = 30600, // 0x00007788
  RPC_BattleResult_UP_STATE = 30699, // 0x000077EB
  RPC_BattleResult_REQ_STATE = 30760, // 0x00007828
  RPC_BattleResult_ENUM_ED = 30799, // 0x0000784F
}
