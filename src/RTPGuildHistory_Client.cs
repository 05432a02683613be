using Dradenia.Network;

/// <summary>
/// One line of the guild's history, as the guild panel lists it: its running number, its time and
/// its text.
/// </summary>
public abstract class RTPGuildHistory_Client : NetObject
{

    public RTPGuildHistory_Client()
    {
        classId = (ushort)RPC_RTPGuildHistory_Enum.RTPGuildHistory_CLASSID;
    }
    /// <summary>
    /// Lines are numbered in order; CB_GuildHistory reports the last number sent.
    /// </summary>
    public uint msgNo
    {
        get { return attribute.msgNo; }
        set { attribute.msgNo = value; }
    }
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public uint time
    {
        get { return attribute.time; }
        set { attribute.time = value; }
    }
    public string message
    {
        get { return attribute.message; }
        set { attribute.message = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPGuildHistory_Enum.RPC_RTPGuildHistory_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        msgNoMask = 1,
        timeMask = 2,
        messageMask = 3,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPGuildHistory_Enum)rpcID)
        {
            case RPC_RTPGuildHistory_Enum.RPC_RTPGuildHistory_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateMsgNo(uint msgNo) {}
    public virtual void OnUpdateTime(uint time) {}
    public virtual void OnUpdateMessage(string message) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.msgNoMask ) )
        {
            packetBuff.Read(ref attribute.msgNo);
            OnUpdateMsgNo(attribute.msgNo);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.timeMask ) )
        {
            packetBuff.Read(ref attribute.time);
            OnUpdateTime(attribute.time);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.messageMask ) )
        {
            packetBuff.Read(ref attribute.message);
            OnUpdateMessage(attribute.message);
        }
    }

    struct _fields
    {
        public uint msgNo;
        public uint time;
        public string message;
    }
}
