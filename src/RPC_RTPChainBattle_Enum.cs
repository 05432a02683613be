/// <summary>
/// ushort codes in 21900–21999, with the class id equal to the start, UP_STATE 21974 and REQ_STATE
/// 21981.
/// </summary>
public enum RPC_RTPChainBattle_Enum : ushort
{
  RTPChainBattle_CLASSID = 21900, // 0x0000558C
  RPC_RTPChainBattle_ENUM_ST = 21900, // 0x0000558C
  RPC_RTPChainBattle_UP_STATE = 21974, // 0x000055D6
  RPC_RTPChainBattle_REQ_STATE = 21981, // 0x000055DD
  RPC_RTPChainBattle_ENUM_ED = 21999, // 0x000055EF
}
