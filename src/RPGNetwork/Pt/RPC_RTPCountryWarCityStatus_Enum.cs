/*
 * Declares the ushort block 22000 to 22099. DOWN_STATE is ENUM_ST plus one, 22001, and CLASSID
 * shares 22000 with ENUM_ST, so ToString on 22000 may give either name.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarCityStatus_Enum : ushort
    {
        RTPCountryWarCityStatus_CLASSID = 22000,

        RPC_RTPCountryWarCityStatus_ENUM_ST = 22000,
        RPC_RTPCountryWarCityStatus_UP_STATE = 22009,
        RPC_RTPCountryWarCityStatus_REQ_STATE = 22035,
        RPC_RTPCountryWarCityStatus_DOWN_STATE = 22001,
        RPC_RTPCountryWarCityStatus_ENUM_ED = 22099,
    };
    #endregion // Enum.
}
