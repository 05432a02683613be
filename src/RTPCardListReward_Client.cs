/*
 * Keeps the client's copy of one card-list reward record, made of a character id, a card group id,
 * a count and a last reward count. Process sends the state-update RPC to ReadMask and then
 * UpdateAttribute. UpdateAttribute reads only the flagged groups into the private struct and calls
 * the matching OnUpdate hook. Other RPC ids are ignored without reading the buffer.
 */
using Dradenia.Network;

public abstract class RTPCardListReward_Client : NetObject
{

    public RTPCardListReward_Client()
    {
        classId = (ushort)RPC_RTPCardListReward_Enum.RTPCardListReward_CLASSID;
    }
    public uint char_id
    {
        get { return attribute.char_id; }
        set { attribute.char_id = value; }
    }
    public uint cardGroup_id
    {
        get { return attribute.cardGroup_id; }
        set { attribute.cardGroup_id = value; }
    }
    /// <summary>
    /// count and lastRewardCount are ushort, so each stays within 0 to 65535. Setters change only
    /// the local struct and call no hook.
    /// </summary>
    public ushort count
    {
        get { return attribute.count; }
        set { attribute.count = value; }
    }
    public ushort lastRewardCount
    {
        get { return attribute.lastRewardCount; }
        set { attribute.lastRewardCount = value; }
    }

    private _fields attribute;

    public static int _AddRpcEnum()
    {
        // Stores one fixed number for the local update id and one for the remote request id. The
        // method always returns 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCardListReward_Enum.RPC_RTPCardListReward_UP_STATE] = 335350199;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCardListReward_Remote_Enum.RPC_RTPCardListReward_REQ_UpdateCount] = 1713204835;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        countMask = 2,
        lastRewardCountMask = 3,
    }
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPCardListReward_Enum)rpcID)
        {
            case RPC_RTPCardListReward_Enum.RPC_RTPCardListReward_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint char_id, uint cardGroup_id) {}
    public virtual void OnUpdateCount(ushort count) {}
    public virtual void OnUpdateLastRewardCount(ushort lastRewardCount) {}

    /// <summary>
    /// For example, a packet that flags countMask and lastRewardCountMask reads count and then
    /// lastRewardCount, and calls OnUpdateCount and then OnUpdateLastRewardCount. Both ids keep
    /// their old values.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.char_id);
            packetBuff.Read(ref attribute.cardGroup_id);
            // The hook runs only after both ids are stored, so the properties already return the
            // new pair.
            OnUpdateId(attribute.char_id, attribute.cardGroup_id);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.countMask ) )
        {
            packetBuff.Read(ref attribute.count);
            OnUpdateCount(attribute.count);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.lastRewardCountMask ) )
        {
            packetBuff.Read(ref attribute.lastRewardCount);
            OnUpdateLastRewardCount(attribute.lastRewardCount);
        }
    }

    struct _fields
    {
        public uint char_id;
        public uint cardGroup_id;
        public ushort count;
        public ushort lastRewardCount;
    }
}
