/// <summary>
/// This block is only 10 wide, 33030 to 33039, and REQ_STATE equals ENUM_ED.
/// </summary>
public enum RPC_RTPQuest_Enum : ushort
{
  RTPQuest_CLASSID = 33030, // 0x00008106
  RPC_RTPQuest_ENUM_ST = 33030, // 0x00008106
  RPC_RTPQuest_UP_STATE = 33037, // 0x0000810D
  RPC_RTPQuest_REQ_STATE = 33039, // 0x0000810F
  RPC_RTPQuest_ENUM_ED = 33039, // 0x0000810F
}
