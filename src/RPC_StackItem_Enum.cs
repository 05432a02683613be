/// <summary>
/// ushort codes in 20600–20699 where the class id, the start, REQ_STATE and its CL_State alias all
/// equal 20600.
/// </summary>
public enum RPC_StackItem_Enum : ushort
{
  StackItem_CLASSID = 20600, // 0x00005078
  RPC_StackItem_ENUM_ST = 20600, // 0x00005078
  RPC_StackItem_UP_STATE = 20637, // 0x0000509D
  RPC_StackItem_REQ_STATE = 20600, // 0x00005078
  RPC_StackItem_CL_State = RPC_StackItem_REQ_STATE,
  RPC_StackItem_ENUM_ED = 20699, // 0x000050DB
}
