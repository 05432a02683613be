using Dradenia.Network;

/// <summary>
/// One hit on a random enemy, as listed by the boss detail panel: who attacked, how much damage it
/// did and when.
/// </summary>
public abstract class RTPRandomEnemyRecord_Client : NetObject
{

    public RTPRandomEnemyRecord_Client()
    {
        classId = (ushort)RPC_RTPRandomEnemyRecord_Enum.RTPRandomEnemyRecord_CLASSID;
    }
    public string attackerName
    {
        get { return attribute.attackerName; }
        set { attribute.attackerName = value; }
    }
    public uint damage
    {
        get { return attribute.damage; }
        set { attribute.damage = value; }
    }
    /// <summary>
    /// Seconds since 1970-01-01 UTC, as the other server times.
    /// </summary>
    public uint attackTime
    {
        get { return attribute.attackTime; }
        set { attribute.attackTime = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPRandomEnemyRecord_Enum.RPC_RTPRandomEnemyRecord_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        attackerMask = 1,
        damageMask = 2,
        attackTimeMask = 3,
    }
    /// <summary>
    /// UP_STATE has the same value as the class id, 21100. ReadMask must run before
    /// UpdateAttribute; any other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPRandomEnemyRecord_Enum)rpcID)
        {
            case RPC_RTPRandomEnemyRecord_Enum.RPC_RTPRandomEnemyRecord_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateAttacker(string attackerName) {}
    public virtual void OnUpdateDamage(uint damage) {}
    public virtual void OnUpdateAttackTime(uint attackTime) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.attackerMask ) )
        {
            packetBuff.Read(ref attribute.attackerName);
            OnUpdateAttacker(attribute.attackerName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.damageMask ) )
        {
            packetBuff.Read(ref attribute.damage);
            OnUpdateDamage(attribute.damage);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.attackTimeMask ) )
        {
            packetBuff.Read(ref attribute.attackTime);
            OnUpdateAttackTime(attribute.attackTime);
        }
    }

    struct _fields
    {
        public string attackerName;
        public uint damage;
        public uint attackTime;
    }
}
