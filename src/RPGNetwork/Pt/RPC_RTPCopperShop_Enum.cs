/*
 * Declares the ushort RPC_RTPCopperShop_Enum block 31200 to 31399, with UP_STATE 31376 and
 * REQ_STATE 31224 inside it and no DOWN_STATE.
 */
using System;


namespace RPGNetwork.Pt
{
    #region // Enum.
    public enum RPC_RTPCopperShop_Enum : ushort
    {
        RTPCopperShop_CLASSID = 31200,

        RPC_RTPCopperShop_ENUM_ST = 31200,
        RPC_RTPCopperShop_UP_STATE = 31376,
        RPC_RTPCopperShop_REQ_STATE = 31224,
        RPC_RTPCopperShop_ENUM_ED = 31399,
    };
    #endregion // Enum.
}
