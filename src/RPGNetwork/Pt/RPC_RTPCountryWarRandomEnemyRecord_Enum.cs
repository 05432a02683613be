/*
 * Declares the ushort block 22500 to 22599, just above the random-enemy block that ends at 22499.
 * DOWN_STATE is 22501, and here UP_STATE 22572 sits below REQ_STATE 22582, the reverse of the
 * copper shop block.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCountryWarRandomEnemyRecord_Enum : ushort
    {
        RTPCountryWarRandomEnemyRecord_CLASSID = 22500,

        RPC_RTPCountryWarRandomEnemyRecord_ENUM_ST = 22500,
        RPC_RTPCountryWarRandomEnemyRecord_UP_STATE = 22572,
        RPC_RTPCountryWarRandomEnemyRecord_REQ_STATE = 22582,
        RPC_RTPCountryWarRandomEnemyRecord_DOWN_STATE = 22501,
        RPC_RTPCountryWarRandomEnemyRecord_ENUM_ED = 22599,
    };
    #endregion // Enum.
}
