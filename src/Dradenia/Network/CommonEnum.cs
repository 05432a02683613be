namespace Dradenia.Network
{
    public class CommonEnum
    {
        /// <summary>
        /// The result byte of CB_CreateAccountResult.
        /// </summary>
        public enum CreateAccountResultEnum : byte
        {
            /// <summary>
            /// These are the byte values on the wire; renumbering them changes what the server's
            /// reply means.
            /// </summary>
            CREATE_ACCT_NIL = 0,
            CREATE_ACCT_LOGINNAME_ALREADY_EXISTS = 1,
            CREATE_ACCT_NICKNAME_ALREADY_EXISTS = 2,
            CREATE_ACCT_SUCCESS = 3,
            CREATE_ACCT_NO_INVITER = 4,
        }
    }

    public class EntityClassInfo
    {
        public enum ClassId : ushort
        {
            /// <summary>
            /// The same id Main registers BattleUnit under.
            /// </summary>
            CLASS_BIO_UNIT = (ushort)RPC_BattleUnit_Enum.BattleUnit_CLASSID,
        }
    }
}
