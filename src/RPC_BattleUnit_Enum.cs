/// <summary>
/// ushort codes in 30200–30399, where DOWN_DIE 30201 and REQ_STATE 30212 sit below UP_STATE 30319,
/// not in declaration order.
/// </summary>
public enum RPC_BattleUnit_Enum : ushort
{
  BattleUnit_CLASSID = 30200, // 0x000075F8
  RPC_BattleUnit_ENUM_ST = 30200, // 0x000075F8
  RPC_BattleUnit_UP_STATE = 30319, // 0x0000766F
  RPC_BattleUnit_REQ_STATE = 30212, // 0x00007604
  RPC_BattleUnit_DOWN_DIE = 30201,
  RPC_BattleUnit_ENUM_ED = 30399, // 0x000076BF
}
