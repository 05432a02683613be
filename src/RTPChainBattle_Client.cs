/// <summary>
/// Keeps a client-side copy of one chain battle record and refreshes it from server state packets.
/// Process routes only the UP_STATE call, first to ReadMask and then to UpdateAttribute.
/// UpdateAttribute walks seven field groups in a fixed order. For each group flagged in
/// m_updateMask, it reads that group's values into the private attribute struct and then fires the
/// group's empty virtual hook. Subclasses override the hooks to react, while the public properties
/// read and write the same struct, and _AddRpcEnum puts a fixed number for each of the two RPC ids
/// into the shared gSecretMap.
/// </summary>
public abstract class RTPChainBattle_Client : Dradenia.Network.NetObject
{
    public RTPChainBattle_Client()
    {
        classId = (ushort)RPC_RTPChainBattle_Enum.RTPChainBattle_CLASSID;
    }

    /// <summary>
    /// Each property reads or writes one field of attribute. A setter changes only this local copy:
    /// it fires no OnUpdate hook, and nothing in this class sends the value on. Before the first
    /// update, numbers read 0 and battleEnd reads false.
    /// </summary>
    public uint acctID
    {
        get { return attribute.acctID; }
        set { attribute.acctID = value; }
    }

    public uint chainBattleEnemyID
    {
        get { return attribute.chainBattleEnemyID; }
        set { attribute.chainBattleEnemyID = value; }
    }

    public uint remainFreeReset
    {
        get { return attribute.remainFreeReset; }
        set { attribute.remainFreeReset = value; }
    }

    public uint paidResetReq
    {
        get { return attribute.paidResetReq; }
        set { attribute.paidResetReq = value; }
    }

    public uint currentStage
    {
        get { return attribute.currentStage; }
        set { attribute.currentStage = value; }
    }

    public uint currentMark
    {
        get { return attribute.currentMark; }
        set { attribute.currentMark = value; }
    }

    public uint enemyID_Easy
    {
        get { return attribute.enemyID_Easy; }
        set { attribute.enemyID_Easy = value; }
    }

    public uint enemyID_Normal
    {
        get { return attribute.enemyID_Normal; }
        set { attribute.enemyID_Normal = value; }
    }

    public uint enemyID_Hard
    {
        get { return attribute.enemyID_Hard; }
        set { attribute.enemyID_Hard = value; }
    }

    public byte remainArmy
    {
        get { return attribute.remainArmy; }
        set { attribute.remainArmy = value; }
    }

    public ushort extraStr
    {
        get { return attribute.extraStr; }
        set { attribute.extraStr = value; }
    }

    public ushort extraInt
    {
        get { return attribute.extraInt; }
        set { attribute.extraInt = value; }
    }

    public ushort extraArms
    {
        get { return attribute.extraArms; }
        set { attribute.extraArms = value; }
    }

    public ushort remainExtraPt
    {
        get { return attribute.remainExtraPt; }
        set { attribute.remainExtraPt = value; }
    }

    public bool battleEnd
    {
        get { return attribute.battleEnd; }
        set { attribute.battleEnd = value; }
    }

    public uint hiddenMark
    {
        get { return attribute.hiddenMark; }
        set { attribute.hiddenMark = value; }
    }

    /// <summary>
    /// Stores one fixed number per RPC id of this class in Main.gGlobal.gSecretMap, overwriting any
    /// earlier entry under the same key. It returns 0 in every case.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChainBattle_Enum.RPC_RTPChainBattle_UP_STATE] = 368320418;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChainBattle_Enum.RPC_RTPChainBattle_REQ_STATE] = 1231837485;
        return 0;
    }

    /// <summary>
    /// ReadMask gets the buffer before UpdateAttribute, whose branches all depend on m_updateMask.
    /// Any other rpcID, REQ_STATE included, matches no case and is ignored without reading the
    /// buffer.
    /// </summary>
    public override void Process(ushort rpcID, Dradenia.Network.PacketBuff packetBuff)
    {
        switch (rpcID)
        {
            case (ushort) RPC_RTPChainBattle_Enum.RPC_RTPChainBattle_UP_STATE:
            {
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            }
        }
    }


    /// <summary>
    /// The hooks are empty, so a subclass overrides the ones it needs. Each is called after its
    /// whole group has been stored, so the matching properties already hold the new values.
    /// </summary>
    public virtual void OnUpdateOwnerInfo(uint acctID, uint chainBattleEnemyID)
    {
    }

    public virtual void OnUpdateResetInfo(uint remainFreeReset, uint paidResetReq)
    {
    }

    /// <summary>
    /// Progress is one group, so a single mask entry brings all five values and an override always
    /// gets them together.
    /// </summary>
    public virtual void OnUpdateProgress(uint currentStage, uint currentMark, uint enemyID_Easy,
        uint enemyID_Normal, uint enemyID_Hard)
    {
    }

    public virtual void OnUpdateRemainArmy(byte remainArmy)
    {
    }

    public virtual void OnUpdateExtraAttrib(ushort extraStr, ushort extraInt, ushort extraArms,
        ushort remainExtraPt)
    {
    }

    public virtual void OnUpdateBattleEnd(bool battleEnd)
    {
    }

    public virtual void OnUpdateHiddenMark(uint hiddenMark)
    {
    }


    /// <summary>
    /// For each group flagged in m_updateMask, this reads the group's values and then calls its
    /// hook. The reads carry no offset, so each takes the next value; the order of groups and of
    /// reads within each group must match the sender, or every later value shifts. For example,
    /// with only groups 2 and 6 flagged, it reads remainFreeReset, paidResetReq and battleEnd in
    /// that order. Only OnUpdateResetInfo and OnUpdateBattleEnd fire.
    /// </summary>
    public override void UpdateAttribute(Dradenia.Network.PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int) UpdateMask.ownerInfoMask))
        {
            // Reading by ref into attribute, which is a field, writes straight into the stored
            // struct. Reading into a local copy would leave the properties stale.
            packetBuff.Read(ref attribute.acctID);
            packetBuff.Read(ref attribute.chainBattleEnemyID);

            OnUpdateOwnerInfo(attribute.acctID, attribute.chainBattleEnemyID);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.resetInfoMask))
        {
            packetBuff.Read(ref attribute.remainFreeReset);
            packetBuff.Read(ref attribute.paidResetReq);

            OnUpdateResetInfo(attribute.remainFreeReset, attribute.paidResetReq);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.progressMask))
        {
            packetBuff.Read(ref attribute.currentStage);
            packetBuff.Read(ref attribute.currentMark);
            packetBuff.Read(ref attribute.enemyID_Easy);
            packetBuff.Read(ref attribute.enemyID_Normal);
            packetBuff.Read(ref attribute.enemyID_Hard);

            OnUpdateProgress(attribute.currentStage, attribute.currentMark, attribute.enemyID_Easy,
                attribute.enemyID_Normal, attribute.enemyID_Hard);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.remainArmyMask))
        {
            packetBuff.Read(ref attribute.remainArmy);

            OnUpdateRemainArmy(attribute.remainArmy);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.extraAttribMask))
        {
            packetBuff.Read(ref attribute.extraStr);
            packetBuff.Read(ref attribute.extraInt);
            packetBuff.Read(ref attribute.extraArms);
            packetBuff.Read(ref attribute.remainExtraPt);

            OnUpdateExtraAttrib(attribute.extraStr, attribute.extraInt, attribute.extraArms,
                attribute.remainExtraPt);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.battleEndMask))
        {
            packetBuff.Read(ref attribute.battleEnd);

            OnUpdateBattleEnd(attribute.battleEnd);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.hiddenMarkMask))
        {
            packetBuff.Read(ref attribute.hiddenMark);

            OnUpdateHiddenMark(attribute.hiddenMark);
        }
    }


    private _fields attribute;

    /// <summary>
    /// Each entry names one group by a consecutive number from 1. A new group would take the next
    /// number and a matching block after the last one in UpdateAttribute.
    /// </summary>
    private enum UpdateMask : ushort
    {
        ownerInfoMask = 1, //Fields for OwnerInfo	
        resetInfoMask = 2, //Fields for ResetInfo	
        progressMask = 3, //Fields for Progress	
        remainArmyMask = 4, //Fields for RemainArmy	
        extraAttribMask = 5, //Fields for ExtraAttrib	
        battleEndMask = 6, //Fields for BattleEnd	
        hiddenMarkMask = 7, //Fields for HiddenMark	
    } ;

    private struct _fields
    {
        public uint acctID;
        public uint chainBattleEnemyID;
        public uint remainFreeReset;
        public uint paidResetReq;
        public uint currentStage;
        public uint currentMark;
        public uint enemyID_Easy;
        public uint enemyID_Normal;
        public uint enemyID_Hard;
        public byte remainArmy;
        public ushort extraStr;
        public ushort extraInt;
        public ushort extraArms;
        public ushort remainExtraPt;
        public bool battleEnd;
        public uint hiddenMark;
    }
}
