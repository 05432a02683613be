using Dradenia.Network;

/// <summary>
/// Client mirror of one item card the player owns: its UID, the item id that names its row in the
/// item table, and its level. UP_STATE refreshes the flagged groups.
/// </summary>
public abstract class RTPItem_Client : NetObject
{

    public RTPItem_Client()
    {
        classId = (ushort)RPC_RTPItem_Enum.RTPItem_CLASSID;
    }
    /// <summary>
    /// Setters change only this local copy and send nothing. The next UP_STATE carrying the same
    /// group overwrites the value.
    /// </summary>
    public uint UID
    {
        get { return attribute.UID; }
        set { attribute.UID = value; }
    }
    public uint item_id
    {
        get { return attribute.item_id; }
        set { attribute.item_id = value; }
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
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPItem_Enum.RPC_RTPItem_UP_STATE] = 0;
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
        switch ((RPC_RTPItem_Enum)rpcID)
        {
            case RPC_RTPItem_Enum.RPC_RTPItem_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint UID) {}
    public virtual void OnUpdateInfo(uint item_id) {}
    public virtual void OnUpdateLV(ushort LV) {}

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
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.item_id);
            OnUpdateInfo(attribute.item_id);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.LVMask ) )
        {
            packetBuff.Read(ref attribute.LV);
            OnUpdateLV(attribute.LV);
        }
    }

    struct _fields
    {
        public uint UID;
        public uint item_id;
        public ushort LV;
    }
}
