/*
 * Declares the ushort block 22300 to 22399; like the copper shop block it has no DOWN_STATE, only
 * UP_STATE and REQ_STATE between the bounds.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarCityRecord_Enum : ushort
    {
        RTPCountryWarCityRecord_CLASSID = 22300,

        RPC_RTPCountryWarCityRecord_ENUM_ST = 22300,
        RPC_RTPCountryWarCityRecord_UP_STATE = 22336,
        RPC_RTPCountryWarCityRecord_REQ_STATE = 22318,
        RPC_RTPCountryWarCityRecord_ENUM_ED = 22399,
    };
    #endregion // Enum.
}
