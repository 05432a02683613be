/// <summary>
/// Block spans 20200 to 20299, directly after RTPPartner.
/// </summary>
public enum RPC_RTPItem_Enum : ushort
{
  RTPItem_CLASSID = 20200, // 0x00004EE8
  RPC_RTPItem_ENUM_ST = 20200, // 0x00004EE8
  RPC_RTPItem_UP_STATE = 20279, // 0x00004F37
  RPC_RTPItem_REQ_STATE = 20212, // 0x00004EF4
  RPC_RTPItem_ENUM_ED = 20299, // 0x00004F4B
}
