/// <summary>
/// Block spans 20500 to 20599, with no RTP prefix in its names.
/// </summary>
public enum RPC_QuestHis_Enum : ushort
{
  QuestHis_CLASSID = 20500, // 0x00005014
  RPC_QuestHis_ENUM_ST = 20500, // 0x00005014
  RPC_QuestHis_UP_STATE = 20502, // 0x00005016
  RPC_QuestHis_REQ_STATE = 20546, // 0x00005042
  RPC_QuestHis_ENUM_ED = 20599, // 0x00005077
}

/// <summary>
/// Requests the client sends to the quest history object.
/// </summary>
public enum RPC_QuestHis_Remote_Enum : ushort
{
  RPC_Con_ForceUpdate = 20501,
}
