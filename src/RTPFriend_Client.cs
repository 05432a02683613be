using Dradenia.Network;

/// <summary>
/// Client mirror of one friend: the friend's UID, name and level, and whether the player may fight
/// them now.
/// RTPFriend refreshes the friend panels when canFight changes.
/// </summary>
public abstract class RTPFriend_Client : NetObject
{

    public RTPFriend_Client()
    {
        classId = (ushort)RPC_RTPFriend_Enum.RTPFriend_CLASSID;
    }
    public uint UID
    {
        get { return attribute.UID; }
        set { attribute.UID = value; }
    }
    /// <summary>
    /// false until the first update carrying its group.
    /// </summary>
    public bool canFight
    {
        get { return attribute.canFight; }
        set { attribute.canFight = value; }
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
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPFriend_Enum.RPC_RTPFriend_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        canFightMask = 2,
        infoMask = 3,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPFriend_Enum)rpcID)
        {
            case RPC_RTPFriend_Enum.RPC_RTPFriend_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint UID) {}
    public virtual void OnUpdateCanFight(bool canFight) {}
    public virtual void OnUpdateInfo(string nickName, ushort LV) {}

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
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.canFightMask ) )
        {
            packetBuff.Read(ref attribute.canFight);
            OnUpdateCanFight(attribute.canFight);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.nickName);
            packetBuff.Read(ref attribute.LV);
            OnUpdateInfo(attribute.nickName, attribute.LV);
        }
    }

    struct _fields
    {
        public uint UID;
        public bool canFight;
        public string nickName;
        public ushort LV;
    }
}
