/// <summary>
/// ushort codes in 30800–30999, a 200-wide block, where CL_State aliases REQ_STATE, both 30923,
/// above UP_STATE 30870.
/// </summary>
public enum RPC_UpgradeInfo_Enum : ushort
{
  UpgradeInfo_CLASSID = 30800, // 0x00007850
  RPC_UpgradeInfo_ENUM_ST = 30800, // 0x00007850
  RPC_UpgradeInfo_UP_STATE = 30870, // 0x00007896
  RPC_UpgradeInfo_REQ_STATE = 30923, // 0x000078CB
  RPC_UpgradeInfo_CL_State = RPC_UpgradeInfo_REQ_STATE,
  RPC_UpgradeInfo_ENUM_ED = 30999, // 0x00007917
}
