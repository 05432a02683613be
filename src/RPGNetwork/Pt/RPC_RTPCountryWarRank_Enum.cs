/*
 * Declares the ushort block 31400 to 31599, twice the 100-id width of the other RTP blocks; it
 * starts right after the copper shop block ends at 31399.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarRank_Enum : ushort
    {
        RTPCountryWarRank_CLASSID = 31400,

        RPC_RTPCountryWarRank_ENUM_ST = 31400,
        RPC_RTPCountryWarRank_UP_STATE = 31503,
        RPC_RTPCountryWarRank_REQ_STATE = 31406,
        RPC_RTPCountryWarRank_DOWN_STATE = 31401,
        RPC_RTPCountryWarRank_ENUM_ED = 31599,
    };
    #endregion // Enum.
}
