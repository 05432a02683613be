using Dradenia.Network;

/// <summary>
/// One application to join the player's guild, as the guild panel lists it: the applicant's account
/// UID, nickname and level.
/// </summary>
public abstract class RTPGuildInvite_Client : NetObject
{

    public RTPGuildInvite_Client()
    {
        classId = (ushort)RPC_RTPGuildInvite_Enum.RTPGuildInvite_CLASSID;
    }
    /// <summary>
    /// The id the accept and refuse replies name (CB_GuildMemberFunction's iTargetID).
    /// </summary>
    public uint applicantUID
    {
        get { return attribute.applicantUID; }
        set { attribute.applicantUID = value; }
    }
    public string nickName
    {
        get { return attribute.nickName; }
        set { attribute.nickName = value; }
    }
    public ushort LV
    {
        get { return attribute.LV; }
        set { attribute.LV = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPGuildInvite_Enum.RPC_RTPGuildInvite_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        infoMask = 2,
        LVMask = 3,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPGuildInvite_Enum)rpcID)
        {
            case RPC_RTPGuildInvite_Enum.RPC_RTPGuildInvite_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint applicantUID) {}
    public virtual void OnUpdateInfo(string nickName) {}
    public virtual void OnUpdateLV(ushort LV) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.applicantUID);
            OnUpdateId(attribute.applicantUID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.nickName);
            OnUpdateInfo(attribute.nickName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.LVMask ) )
        {
            packetBuff.Read(ref attribute.LV);
            OnUpdateLV(attribute.LV);
        }
    }

    struct _fields
    {
        public uint applicantUID;
        public string nickName;
        public ushort LV;
    }
}
