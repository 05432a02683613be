using Dradenia.Network;

/// <summary>
/// One past guild battle, as the guild panel's battle history lists it: when it was, against which
/// guild, whether it was won and the resource it brought.
/// </summary>
public abstract class RTPGuildBattleRecord_Client : NetObject
{

    public RTPGuildBattleRecord_Client()
    {
        classId = (ushort)RPC_RTPGuildBattleRecord_Enum.RTPGuildBattleRecord_CLASSID;
    }
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public uint time
    {
        get { return attribute.time; }
        set { attribute.time = value; }
    }
    public string enemyGuildName
    {
        get { return attribute.enemyGuildName; }
        set { attribute.enemyGuildName = value; }
    }
    public bool win
    {
        get { return attribute.win; }
        set { attribute.win = value; }
    }
    public uint resource
    {
        get { return attribute.resource; }
        set { attribute.resource = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPGuildBattleRecord_Enum.RPC_RTPGuildBattleRecord_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        timeMask = 1,
        enemyMask = 2,
        resultMask = 3,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPGuildBattleRecord_Enum)rpcID)
        {
            case RPC_RTPGuildBattleRecord_Enum.RPC_RTPGuildBattleRecord_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateTime(uint time) {}
    public virtual void OnUpdateEnemy(string enemyGuildName) {}
    public virtual void OnUpdateResult(bool win, uint resource) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.timeMask ) )
        {
            packetBuff.Read(ref attribute.time);
            OnUpdateTime(attribute.time);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.enemyMask ) )
        {
            packetBuff.Read(ref attribute.enemyGuildName);
            OnUpdateEnemy(attribute.enemyGuildName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.resultMask ) )
        {
            // The outcome and the resource it brought arrive together: a bool, then a uint.
            packetBuff.Read(ref attribute.win);
            packetBuff.Read(ref attribute.resource);
            OnUpdateResult(attribute.win, attribute.resource);
        }
    }

    struct _fields
    {
        public uint time;
        public string enemyGuildName;
        public bool win;
        public uint resource;
    }
}
