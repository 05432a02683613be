/// <summary>
/// ushort codes in 21700–21799 whose class id equals the start; UP_STATE 21703 and REQ_STATE 21719
/// both sit near the low end.
/// </summary>
public enum RPC_RTPGuildBattleRecord_Enum : ushort
{
  RTPGuildBattleRecord_CLASSID = 21700, // 0x000054C4
  RPC_RTPGuildBattleRecord_ENUM_ST = 21700, // 0x000054C4
  RPC_RTPGuildBattleRecord_UP_STATE = 21703, // 0x000054C7
  RPC_RTPGuildBattleRecord_REQ_STATE = 21719, // 0x000054D7
  RPC_RTPGuildBattleRecord_ENUM_ED = 21799, // 0x00005527
}
