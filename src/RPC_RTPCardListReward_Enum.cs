/// <summary>
/// Block spans 20900 to 20999, directly below RTPRandomEnemy at 21000.
/// </summary>
public enum RPC_RTPCardListReward_Enum : ushort
{
  RTPCardListReward_CLASSID = 20900, // 0x000051A4
  RPC_RTPCardListReward_ENUM_ST = 20900, // 0x000051A4
  RPC_RTPCardListReward_UP_STATE = 20909, // 0x000051AD
  RPC_RTPCardListReward_REQ_STATE = 20980, // 0x000051F4
  RPC_RTPCardListReward_ENUM_ED = 20999, // 0x00005207
}

/// <summary>
/// Requests the client sends to the card-list reward object.
/// </summary>
public enum RPC_RTPCardListReward_Remote_Enum : ushort
{
  RPC_RTPCardListReward_REQ_UpdateCount = 20901,
}
