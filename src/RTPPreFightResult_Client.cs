using Dradenia.Network;

/// <summary>
/// The predicted outcome of a PK fight, shown by the predict panel before the player confirms: the
/// target's nickname and level and the predicted chance to win.
/// </summary>
public abstract class RTPPreFightResult_Client : NetObject
{

    public RTPPreFightResult_Client()
    {
        classId = (ushort)RPC_RTPPreFightResult_Enum.RTPPreFightResult_CLASSID;
    }
    /// <summary>
    /// Null until an update with infoMask has arrived, because string fields of _fields start as
    /// null.
    /// </summary>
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
    /// <summary>
    /// A percentage, 0 to 100.
    /// </summary>
    public byte winRate
    {
        get { return attribute.winRate; }
        set { attribute.winRate = value; }
    }

    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPPreFightResult_Enum.RPC_RTPPreFightResult_UP_STATE] = 0;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        infoMask = 1,
        LVMask = 2,
        winRateMask = 3,
    }
    /// <summary>
    /// ReadMask must run before UpdateAttribute, which decides what to read from m_updateMask. Any
    /// other RPC id is ignored and its payload left unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPPreFightResult_Enum)rpcID)
        {
            case RPC_RTPPreFightResult_Enum.RPC_RTPPreFightResult_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateInfo(string nickName) {}
    public virtual void OnUpdateLV(ushort LV) {}
    public virtual void OnUpdateWinRate(byte winRate) {}

    /// <summary>
    /// The packet carries no field tags, so groups are read in this fixed order. Reordering or
    /// skipping a Read shifts every later field.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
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
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.winRateMask ) )
        {
            packetBuff.Read(ref attribute.winRate);
            OnUpdateWinRate(attribute.winRate);
        }
    }

    struct _fields
    {
        public string nickName;
        public ushort LV;
        public byte winRate;
    }
}
