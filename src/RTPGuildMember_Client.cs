using Dradenia.Network;

/// <summary>
/// Client mirror of one member of the player's guild, keyed by memberUID in Player.sGuildMemberMap.
/// </summary>
public abstract class RTPGuildMember_Client : NetObject
{

    public RTPGuildMember_Client()
    {
        classId = (ushort)RPC_RTPGuildMember_Enum.RTPGuildMember_CLASSID;
    }
    public uint memberUID
    {
        get { return attribute.memberUID; }
        set { attribute.memberUID = value; }
    }
    /// <summary>
    /// 2 is the leader, 1 the assistant, 0 an ordinary member.
    /// </summary>
    public byte post
    {
        get { return attribute.post; }
        set { attribute.post = value; }
    }
    public string nickName
    {
        get { return attribute.nickName; }
        set { attribute.nickName = value; }
    }
    /// <summary>
    /// The member's contribution to the guild.
    /// </summary>
    public uint resource
    {
        get { return attribute.resource; }
        set { attribute.resource = value; }
    }
    /// <summary>
    /// The war defence post the member holds, 1 to 10; 0 is none.
    /// </summary>
    public byte defPost
    {
        get { return attribute.defPost; }
        set { attribute.defPost = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPGuildMember_Enum.RPC_RTPGuildMember_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        postMask = 2,
        infoMask = 3,
        resourceMask = 4,
        defPostMask = 5,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPGuildMember_Enum)rpcID)
        {
            case RPC_RTPGuildMember_Enum.RPC_RTPGuildMember_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint memberUID) {}
    public virtual void OnUpdatePost(byte post) {}
    public virtual void OnUpdateInfo(string nickName) {}
    public virtual void OnUpdateResource(uint resource) {}
    public virtual void OnUpdateDefPost(byte defPost) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.memberUID);
            OnUpdateId(attribute.memberUID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.postMask ) )
        {
            packetBuff.Read(ref attribute.post);
            OnUpdatePost(attribute.post);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.nickName);
            OnUpdateInfo(attribute.nickName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.resourceMask ) )
        {
            packetBuff.Read(ref attribute.resource);
            OnUpdateResource(attribute.resource);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPostMask ) )
        {
            packetBuff.Read(ref attribute.defPost);
            OnUpdateDefPost(attribute.defPost);
        }
    }

    struct _fields
    {
        public uint memberUID;
        public byte post;
        public string nickName;
        public uint resource;
        public byte defPost;
    }
}
