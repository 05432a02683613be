/// <summary>
/// Block spans 20300 to 20399, directly after RTPItem.
/// </summary>
public enum RPC_RTPMail_Enum : ushort
{
  RTPMail_CLASSID = 20300, // 0x00004F4C
  RPC_RTPMail_ENUM_ST = 20300, // 0x00004F4C
  RPC_RTPMail_UP_STATE = 20379, // 0x00004F9B
  RPC_RTPMail_REQ_STATE = 20381, // 0x00004F9D
  RPC_RTPMail_ENUM_ED = 20399, // 0x00004FAF
}
