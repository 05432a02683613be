using Dradenia.Network;

/// <summary>
/// Client mirror of one mail in the player's mailbox, keyed by its mail id, with its sender,
/// title and text.
/// </summary>
public abstract class RTPMail_Client : NetObject
{

    public RTPMail_Client()
    {
        classId = (ushort)RPC_RTPMail_Enum.RTPMail_CLASSID;
    }
    /// <summary>
    /// The key of Player.sMailList and of the delete and attachment replies.
    /// </summary>
    public uint mailId
    {
        get { return attribute.mailId; }
        set { attribute.mailId = value; }
    }
    public string senderName
    {
        get { return attribute.senderName; }
        set { attribute.senderName = value; }
    }
    public string title
    {
        get { return attribute.title; }
        set { attribute.title = value; }
    }
    public string content
    {
        get { return attribute.content; }
        set { attribute.content = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPMail_Enum.RPC_RTPMail_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        infoMask = 2,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPMail_Enum)rpcID)
        {
            case RPC_RTPMail_Enum.RPC_RTPMail_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint mailId) {}
    public virtual void OnUpdateInfo(string senderName, string title, string content) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.mailId);
            OnUpdateId(attribute.mailId);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.senderName);
            packetBuff.Read(ref attribute.title);
            packetBuff.Read(ref attribute.content);
            OnUpdateInfo(attribute.senderName, attribute.title, attribute.content);
        }
    }

    struct _fields
    {
        public uint mailId;
        public string senderName;
        public string title;
        public string content;
    }
}
