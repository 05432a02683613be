/// <summary>
/// ushort codes in 20100–20199, where REQ_STATE 20126 is lower than UP_STATE 20144.
/// </summary>
public enum RPC_RTPPartner_Enum : ushort
{
  RTPPartner_CLASSID = 20100, // 0x00004E84
  RPC_RTPPartner_ENUM_ST = 20100, // 0x00004E84
  RPC_RTPPartner_UP_STATE = 20144, // 0x00004EB0
  RPC_RTPPartner_REQ_STATE = 20126, // 0x00004E9E
  RPC_RTPPartner_ENUM_ED = 20199, // 0x00004EE7
}
