using Dradenia.Network;

/// <summary>
/// Client mirror of one random enemy (a boss) on the player's boss list. Player keeps completed
/// bosses by acctID and the others by UID.
/// </summary>
public abstract class RTPRandomEnemy_Client : NetObject
{

    public RTPRandomEnemy_Client()
    {
        classId = (ushort)RPC_RTPRandomEnemy_Enum.RTPRandomEnemy_CLASSID;
    }
    public uint UID
    {
        get { return attribute.UID; }
        set { attribute.UID = value; }
    }
    /// <summary>
    /// The account whose boss this is. CB_RandomEnemyList compares it with the player's own UID.
    /// </summary>
    public uint acctID
    {
        get { return attribute.acctID; }
        set { attribute.acctID = value; }
    }
    public uint enemyID
    {
        get { return attribute.enemyID; }
        set { attribute.enemyID = value; }
    }
    public ushort level
    {
        get { return attribute.level; }
        set { attribute.level = value; }
    }
    public uint curHp
    {
        get { return attribute.curHp; }
        set { attribute.curHp = value; }
    }
    public uint maxHp
    {
        get { return attribute.maxHp; }
        set { attribute.maxHp = value; }
    }
    /// <summary>
    /// 0 while nobody is fighting it; Player treats 2 and 3 as completed.
    /// </summary>
    public byte battleState
    {
        get { return attribute.battleState; }
        set { attribute.battleState = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPRandomEnemy_Enum.RPC_RTPRandomEnemy_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        ownerMask = 2,
        mobInfoMask = 3,
        mobHPMask = 4,
        battleStateMask = 5,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPRandomEnemy_Enum)rpcID)
        {
            case RPC_RTPRandomEnemy_Enum.RPC_RTPRandomEnemy_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint UID) {}
    public virtual void OnUpdateOwner(uint acctID) {}
    public virtual void OnUpdateMobInfo(uint enemyID, ushort level) {}
    public virtual void OnUpdateMobHP(uint curHp, uint maxHp) {}
    public virtual void OnUpdateBattleState(byte battleState) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.UID);
            OnUpdateId(attribute.UID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ownerMask ) )
        {
            packetBuff.Read(ref attribute.acctID);
            OnUpdateOwner(attribute.acctID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.mobInfoMask ) )
        {
            // enemyID is read before level, and both are stored before the hook runs.
            packetBuff.Read(ref attribute.enemyID);
            packetBuff.Read(ref attribute.level);
            OnUpdateMobInfo(attribute.enemyID, attribute.level);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.mobHPMask ) )
        {
            // The pair arrives together, so curHp == maxHp never compares a new value with an old
            // one.
            packetBuff.Read(ref attribute.curHp);
            packetBuff.Read(ref attribute.maxHp);
            OnUpdateMobHP(attribute.curHp, attribute.maxHp);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.battleStateMask ) )
        {
            packetBuff.Read(ref attribute.battleState);
            OnUpdateBattleState(attribute.battleState);
        }
    }

    struct _fields
    {
        public uint UID;
        public uint acctID;
        public uint enemyID;
        public ushort level;
        public uint curHp;
        public uint maxHp;
        public byte battleState;
    }
}
