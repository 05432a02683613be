/*
 * Mirrors one country war city record on the client, with thirteen separately flagged fields, and
 * refreshes it from UP_STATE packets. Process gives the buffer to ReadMask and then
 * UpdateAttribute. UpdateAttribute checks each field's mask entry in order, reads the flagged
 * fields into attribute and calls a matching empty hook after each one. Every value has its own
 * entry, so an update can change any subset, and subclasses override only the hooks they need.
 */
using RPGNetwork.Pt;

/// <summary>
/// Abstract, so a subclass supplies behavior by overriding the OnUpdate hooks.
/// </summary>
public abstract class RTPCountryWarCityRecord_Client : Dradenia.Network.NetObject
{
    public RTPCountryWarCityRecord_Client()
    {
        classId = (ushort)RPC_RTPCountryWarCityRecord_Enum.RTPCountryWarCityRecord_CLASSID;
    }

    /// <summary>
    /// Setters change only the local copy and fire no hook; values read 0 until updated.
    /// </summary>
    public uint uid
    {
        get { return attribute.uid; }
        set { attribute.uid = value; }
    }

    public uint cityId
    {
        get { return attribute.cityId; }
        set { attribute.cityId = value; }
    }

    public uint guildId
    {
        get { return attribute.guildId; }
        set { attribute.guildId = value; }
    }

    public uint acctId
    {
        get { return attribute.acctId; }
        set { attribute.acctId = value; }
    }

    public uint totalScore
    {
        get { return attribute.totalScore; }
        set { attribute.totalScore = value; }
    }

    public uint attackCount
    {
        get { return attribute.attackCount; }
        set { attribute.attackCount = value; }
    }

    public uint member1hp
    {
        get { return attribute.member1hp; }
        set { attribute.member1hp = value; }
    }

    public uint member2hp
    {
        get { return attribute.member2hp; }
        set { attribute.member2hp = value; }
    }

    public uint member3hp
    {
        get { return attribute.member3hp; }
        set { attribute.member3hp = value; }
    }

    public uint member4hp
    {
        get { return attribute.member4hp; }
        set { attribute.member4hp = value; }
    }

    public uint member5hp
    {
        get { return attribute.member5hp; }
        set { attribute.member5hp = value; }
    }

    public byte isEnd
    {
        get { return attribute.isEnd; }
        set { attribute.isEnd = value; }
    }

    public uint createTime
    {
        get { return attribute.createTime; }
        set { attribute.createTime = value; }
    }

    /// <summary>
    /// Registers fixed numbers for this class's two RPC ids in gSecretMap and returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCityRecord_Enum.RPC_RTPCountryWarCityRecord_UP_STATE] =
            1052116919;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCityRecord_Enum.RPC_RTPCountryWarCityRecord_REQ_STATE] =
            329610694;
        return 0;
    }

    /// <summary>
    /// Other ids, REQ_STATE included, match no case and leave the buffer unread.
    /// </summary>
    public override void Process(ushort rpcID, Dradenia.Network.PacketBuff packetBuff)
    {
        switch (rpcID)
        {
            case (ushort) RPC_RTPCountryWarCityRecord_Enum.RPC_RTPCountryWarCityRecord_UP_STATE:
            {
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            }
        }
    }


    /// <summary>
    /// Each hook fires right after its own field is stored and before later fields in the same
    /// packet are read. Inside OnUpdateUid, the later properties therefore still hold their old
    /// values.
    /// </summary>
    public virtual void OnUpdateUid(uint uid)
    {
    }

    public virtual void OnUpdateCityId(uint cityId)
    {
    }

    public virtual void OnUpdateGuildId(uint guildId)
    {
    }

    public virtual void OnUpdateAcctId(uint acctId)
    {
    }

    public virtual void OnUpdateTotalScore(uint totalScore)
    {
    }

    public virtual void OnUpdateAttackCount(uint attackCount)
    {
    }

    /// <summary>
    /// The five member hp hooks are separate, so a packet that touches two members calls two hooks,
    /// in member order.
    /// </summary>
    public virtual void OnUpdateMember1hp(uint member1hp)
    {
    }

    public virtual void OnUpdateMember2hp(uint member2hp)
    {
    }

    public virtual void OnUpdateMember3hp(uint member3hp)
    {
    }

    public virtual void OnUpdateMember4hp(uint member4hp)
    {
    }

    public virtual void OnUpdateMember5hp(uint member5hp)
    {
    }

    public virtual void OnUpdateIsEnd(byte isEnd)
    {
    }

    public virtual void OnUpdateCreateTime(uint createTime)
    {
    }


    /// <summary>
    /// Tests the thirteen entries in order and reads one value for each entry that is flagged. Each
    /// read takes the next buffer value, so the flagged fields must arrive in this same order. For
    /// example, with entries 5, 7 and 12 flagged, it reads totalScore, member1hp and isEnd in that
    /// order. OnUpdateTotalScore, OnUpdateMember1hp and OnUpdateIsEnd fire between those reads.
    /// </summary>
    public override void UpdateAttribute(Dradenia.Network.PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int) UpdateMask.uidMask))
        {
            packetBuff.Read(ref attribute.uid);

            OnUpdateUid(attribute.uid);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.cityIdMask))
        {
            packetBuff.Read(ref attribute.cityId);

            OnUpdateCityId(attribute.cityId);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.guildIdMask))
        {
            packetBuff.Read(ref attribute.guildId);

            OnUpdateGuildId(attribute.guildId);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.acctIdMask))
        {
            packetBuff.Read(ref attribute.acctId);

            OnUpdateAcctId(attribute.acctId);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.totalScoreMask))
        {
            packetBuff.Read(ref attribute.totalScore);

            OnUpdateTotalScore(attribute.totalScore);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.attackCountMask))
        {
            packetBuff.Read(ref attribute.attackCount);

            OnUpdateAttackCount(attribute.attackCount);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.member1hpMask))
        {
            packetBuff.Read(ref attribute.member1hp);

            OnUpdateMember1hp(attribute.member1hp);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.member2hpMask))
        {
            packetBuff.Read(ref attribute.member2hp);

            OnUpdateMember2hp(attribute.member2hp);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.member3hpMask))
        {
            packetBuff.Read(ref attribute.member3hp);

            OnUpdateMember3hp(attribute.member3hp);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.member4hpMask))
        {
            packetBuff.Read(ref attribute.member4hp);

            OnUpdateMember4hp(attribute.member4hp);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.member5hpMask))
        {
            packetBuff.Read(ref attribute.member5hp);

            OnUpdateMember5hp(attribute.member5hp);
        }

        if (m_updateMask.IsUpdated((int) UpdateMask.isEndMask))
        {
            // isEnd is read as a byte, so any value from 0 to 255 reaches the hook unchanged.
            packetBuff.Read(ref attribute.isEnd);

            OnUpdateIsEnd(attribute.isEnd);
        }

        // createTime is the last entry. A new field would need a new mask number and a block after
        // this one.
        if (m_updateMask.IsUpdated((int) UpdateMask.createTimeMask))
        {
            packetBuff.Read(ref attribute.createTime);

            OnUpdateCreateTime(attribute.createTime);
        }
    }


    /// <summary>
    /// A struct field, written in place by the ref reads in UpdateAttribute.
    /// </summary>
    private _fields attribute;

    /// <summary>
    /// One entry per field, numbered 1 to 13 in the same order as the blocks in UpdateAttribute.
    /// </summary>
    private enum UpdateMask : ushort
    {
        uidMask = 1, //Fields for Uid	
        cityIdMask = 2, //Fields for CityId	
        guildIdMask = 3, //Fields for GuildId	
        acctIdMask = 4, //Fields for AcctId	
        totalScoreMask = 5, //Fields for 总连续战积分	
        attackCountMask = 6, //Fields for 攻击次数	
        member1hpMask = 7, //Fields for 队员1HP	
        member2hpMask = 8, //Fields for 队员2HP	
        member3hpMask = 9, //Fields for 队员3HP	
        member4hpMask = 10, //Fields for 队员4HP	
        member5hpMask = 11, //Fields for 队员5HP	
        isEndMask = 12, //Fields for IsEnd	
        createTimeMask = 13, //Fields for CreateTime	
    } ;

    /// <summary>
    /// Unset fields stay 0.
    /// </summary>
    private struct _fields
    {
        public uint uid;
        public uint cityId;
        public uint guildId;
        public uint acctId;
        public uint totalScore;
        public uint attackCount;
        public uint member1hp;
        public uint member2hp;
        public uint member3hp;
        public uint member4hp;
        public uint member5hp;
        public byte isEnd;
        public uint createTime;
    }
}
