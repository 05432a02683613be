/// <summary>
/// ushort codes in 21500–21599, with the class id equal to the start and UP_STATE 21506 and
/// REQ_STATE 21539 inside.
/// </summary>
public enum RPC_RTPGuildHistory_Enum : ushort
{
  RTPGuildHistory_CLASSID = 21500, // 0x000053FC
  RPC_RTPGuildHistory_ENUM_ST = 21500, // 0x000053FC
  RPC_RTPGuildHistory_UP_STATE = 21506, // 0x00005402
  RPC_RTPGuildHistory_REQ_STATE = 21539, // 0x00005423
  RPC_RTPGuildHistory_ENUM_ED = 21599, // 0x0000545F
}
