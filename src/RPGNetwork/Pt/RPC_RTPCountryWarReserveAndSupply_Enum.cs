/*
 * Declares the ushort block 22100 to 22199, between the city-status block ending at 22099 and the
 * city block starting at 22200; DOWN_STATE is 22101, one above ENUM_ST.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarReserveAndSupply_Enum : ushort
    {
        RTPCountryWarReserveAndSupply_CLASSID = 22100,

        RPC_RTPCountryWarReserveAndSupply_ENUM_ST = 22100,
        RPC_RTPCountryWarReserveAndSupply_UP_STATE = 22165,
        RPC_RTPCountryWarReserveAndSupply_REQ_STATE = 22139,
        RPC_RTPCountryWarReserveAndSupply_DOWN_STATE = 22101,
        RPC_RTPCountryWarReserveAndSupply_ENUM_ED = 22199,
    };
    #endregion // Enum.
}
