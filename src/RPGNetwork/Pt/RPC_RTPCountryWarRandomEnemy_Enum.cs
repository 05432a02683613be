/*
 * Declares the ushort block 22400 to 22499; as in the other 22000-range blocks with a DOWN_STATE,
 * that member is ENUM_ST plus one, here 22401.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarRandomEnemy_Enum : ushort
    {
        RTPCountryWarRandomEnemy_CLASSID = 22400,

        RPC_RTPCountryWarRandomEnemy_ENUM_ST = 22400,
        RPC_RTPCountryWarRandomEnemy_UP_STATE = 22489,
        RPC_RTPCountryWarRandomEnemy_REQ_STATE = 22484,
        RPC_RTPCountryWarRandomEnemy_DOWN_STATE = 22401,
        RPC_RTPCountryWarRandomEnemy_ENUM_ED = 22499,
    };
    #endregion // Enum.
}
