/// <summary>
/// Mirrors one chapter record on the client and updates it only from UP_STATE packets. Process
/// hands the buffer to ReadMask and then UpdateAttribute, which reads each of three flagged groups
/// into attribute and then calls that group's empty virtual hook.
/// </summary>
public abstract class RTPChapter_Client : Dradenia.Network.NetObject
{
    public RTPChapter_Client()
    {
        classId = (ushort)RPC_RTPChapter_Enum.RTPChapter_CLASSID;
    }

    /// <summary>
    /// Setters change only the local struct and fire no hook; values read 0 until the first update.
    /// </summary>
    public uint char_id
    {
        get { return attribute.char_id; }
        set { attribute.char_id = value; }
    }

    public uint chapter_id
    {
        get { return attribute.chapter_id; }
        set { attribute.chapter_id = value; }
    }

    public byte hasFinished
    {
        get { return attribute.hasFinished; }
        set { attribute.hasFinished = value; }
    }

    public uint firstActivateTime
    {
        get { return attribute.firstActivateTime; }
        set { attribute.firstActivateTime = value; }
    }

    /// <summary>
    /// Registers a fixed number for each of the two RPC ids in the shared gSecretMap and returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChapter_Enum.RPC_RTPChapter_UP_STATE] = 1217929534;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChapter_Enum.RPC_RTPChapter_REQ_STATE] = 1183926084;
        return 0;
    }

    public override void Process(ushort rpcID, Dradenia.Network.PacketBuff packetBuff)
    {
        switch (rpcID)
        {
            // REQ_STATE and any other id are ignored.
            case (ushort) RPC_RTPChapter_Enum.RPC_RTPChapter_UP_STATE:
            {
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            }
        }
    }


    public virtual void OnUpdateId(uint char_id, uint chapter_id)
    {
    }

    /// <summary>
    /// hasFinished is a byte, not a bool, so any byte value reaches the hook unchanged.
    /// </summary>
    public virtual void OnUpdateHasFinished(byte hasFinished)
    {
    }

    public virtual void OnUpdateFirstActivateTime(uint firstActivateTime)
    {
    }


    /// <summary>
    /// Groups are checked in the order id, hasFinished, firstActivateTime, and values are taken
    /// from the buffer in that same order. The id group carries char_id then chapter_id, so
    /// OnUpdateId always receives both.
    /// </summary>
    public override void UpdateAttribute(Dradenia.Network.PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int) UpdateMask.idMask))
        {
            packetBuff.Read(ref attribute.char_id);
            packetBuff.Read(ref attribute.chapter_id);

            OnUpdateId(attribute.char_id, attribute.chapter_id);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.hasFinishedMask))
        {
            packetBuff.Read(ref attribute.hasFinished);

            OnUpdateHasFinished(attribute.hasFinished);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.firstActivateTimeMask))
        {
            packetBuff.Read(ref attribute.firstActivateTime);

            OnUpdateFirstActivateTime(attribute.firstActivateTime);
        }
    }


    private _fields attribute;

    private enum UpdateMask : ushort
    {
        idMask = 1, //Fields for Id	
        hasFinishedMask = 2, //Fields for HasFinished	
        firstActivateTimeMask = 3, //Fields for FirstActivateTime	
    } ;

    private struct _fields
    {
        public uint char_id;
        public uint chapter_id;
        public byte hasFinished;
        public uint firstActivateTime;
    }
}
