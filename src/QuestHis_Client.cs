/*
 * Keeps the client's copy of one quest-history record and applies partial updates from the
 * network. Process handles one RPC id: it calls ReadMask and then UpdateAttribute, which copies
 * only the flagged groups into the private attribute struct and calls the matching OnUpdate hook
 * for each. Subclasses override those hooks to react. The public properties read and write the
 * same struct.
 */
using Dradenia.Network;

public abstract class QuestHis_Client : NetObject
{

    public QuestHis_Client()
    {
        // classId links every instance to the quest-history RPC class id, and it is set before any
        // packet can reach Process.
        classId = (ushort)RPC_QuestHis_Enum.QuestHis_CLASSID;
    }
    /// <summary>
    /// Setters change only the local struct. They send nothing and call no hook, so a later state
    /// update can overwrite the value.
    /// </summary>
    public uint char_id
    {
        get { return attribute.char_id; }
        set { attribute.char_id = value; }
    }
    public uint quest_id
    {
        get { return attribute.quest_id; }
        set { attribute.quest_id = value; }
    }
    public byte state
    {
        get { return attribute.state; }
        set { attribute.state = value; }
    }
    public uint lastFinishTime
    {
        get { return attribute.lastFinishTime; }
        set { attribute.lastFinishTime = value; }
    }
    public uint lv
    {
        get { return attribute.lv; }
        set { attribute.lv = value; }
    }

    private _fields attribute;

    public static int _AddRpcEnum()
    {
        // Stores one fixed number for each of two RPC ids, one local and one remote, in the shared
        // global map. The method always returns 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_QuestHis_Enum.RPC_QuestHis_UP_STATE] = 2040201458;
		Main.gGlobal.gSecretMap[(ushort)RPC_QuestHis_Remote_Enum.RPC_Con_ForceUpdate] = 1905751776;
        return 0;
    }


    private enum UpdateMask : ushort
    {
        idMask = 1,
        stateMask = 2,
        lastFinishTimeMask = 3,
        lvMask = 4,
    }
    /// <summary>
    /// Ids other than the state update reach default, which leaves the buffer unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_QuestHis_Enum)rpcID)
        {
            case RPC_QuestHis_Enum.RPC_QuestHis_UP_STATE:
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    public virtual void OnUpdateId(uint char_id, uint quest_id) {}
    public virtual void OnUpdateState(byte state) {}
    public virtual void OnUpdateLastFinishTime(uint lastFinishTime) {}
    public virtual void OnUpdateLv(uint lv) {}

    /// <summary>
    /// Checks groups in a fixed order: id, state, lastFinishTime, lv. For a packet that flags only
    /// state and lv, it reads the state byte and then lv, and calls OnUpdateState and then
    /// OnUpdateLv. char_id, quest_id and lastFinishTime keep their old values.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.char_id);
            packetBuff.Read(ref attribute.quest_id);
            // The hook runs after both ids are stored, so the properties already return the new
            // pair inside it.
            OnUpdateId(attribute.char_id, attribute.quest_id);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.stateMask ) )
        {
            packetBuff.Read(ref attribute.state);
            OnUpdateState(attribute.state);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.lastFinishTimeMask ) )
        {
            packetBuff.Read(ref attribute.lastFinishTime);
            OnUpdateLastFinishTime(attribute.lastFinishTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.lvMask ) )
        {
            packetBuff.Read(ref attribute.lv);
            OnUpdateLv(attribute.lv);
        }
    }

    struct _fields
    {
        public uint char_id;
        public uint quest_id;
        public byte state;
        public uint lastFinishTime;
        public uint lv;
    }
}
