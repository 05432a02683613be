/// <summary>
/// ushort codes in 31000–31199, a 200-wide block, where REQ_STATE 31002 precedes UP_STATE 31141.
/// </summary>
public enum RPC_RTPChargeShop_Enum : ushort
{
  RTPChargeShop_CLASSID = 31000, // 0x00007918
  RPC_RTPChargeShop_ENUM_ST = 31000, // 0x00007918
  RPC_RTPChargeShop_UP_STATE = 31141, // 0x000079A5
  RPC_RTPChargeShop_REQ_STATE = 31002, // 0x0000791A
  RPC_RTPChargeShop_ENUM_ED = 31199, // 0x000079DF
}
