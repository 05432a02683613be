/// <summary>
/// ushort codes bounded by 30400 and 30599, with UP_STATE 30428 and REQ_STATE 30481 between them.
/// </summary>
public enum RPC_BattleTurn_Enum : ushort
{
  BattleTurn_CLASSID = 30400, // 0x000076C0
  RPC_BattleTurn_ENUM_ST = 30400, // 0x000076C0
  RPC_BattleTurn_UP_STATE = 30428, // 0x000076DC
  RPC_BattleTurn_REQ_STATE = 30481, // 0x00007711
  RPC_BattleTurn_ENUM_ED = 30599, // 0x00007787
}
