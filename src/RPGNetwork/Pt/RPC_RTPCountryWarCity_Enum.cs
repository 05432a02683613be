/*
 * Declares the ushort block 22200 to 22299, which starts right after the reserve-and-supply block
 * ends at 22199; DOWN_STATE is 22201, one above ENUM_ST.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarCity_Enum : ushort
    {
        RTPCountryWarCity_CLASSID = 22200,

        RPC_RTPCountryWarCity_ENUM_ST = 22200,
        RPC_RTPCountryWarCity_UP_STATE = 22236,
        RPC_RTPCountryWarCity_REQ_STATE = 22217,
        RPC_RTPCountryWarCity_DOWN_STATE = 22201,
        RPC_RTPCountryWarCity_ENUM_ED = 22299,
    };
    #endregion // Enum.
}
