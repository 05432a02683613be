/*
 * Client-side network unit that keeps six battle values in a private struct, exposes them as
 * properties and refreshes them from incoming packets. Process sends the state-update RPC through
 * ReadMask and then UpdateAttribute. When the unit-info bit is set, the six fields are read in a
 * fixed order and the OnUpdateUnitInfo hook fires.
 */
using UnityEngine;
using Dradenia.Network;

public abstract class BattleUnit_Client : NetObject
{
    public BattleUnit_Client()
        : base()
    {
        // Tags every instance with the bio-unit class id when it is constructed.
        classId = (ushort)EntityClassInfo.ClassId.CLASS_BIO_UNIT;
    }

    /// <summary>ARMS</summary>
    public uint cur_ARMS
    {
        get { return attribute.cur_ARMS; }
        set { attribute.cur_ARMS = value; }
    }

    public uint max_ARMS
    {
        get { return attribute.max_ARMS; }
        set { attribute.max_ARMS = value; }
    }

    public uint cur_SP
    {
        get { return attribute.cur_SP; }
        set { attribute.cur_SP = value; }
    }

    public uint partner_id
    {
        get { return attribute.partner_id; }
        set { attribute.partner_id = value; }
    }

    public byte pos
    {
        get { return attribute.pos; }
        set { attribute.pos = value; }
    }

    public byte status
    {
        get { return attribute.status; }
        set { attribute.status = value; }
    }


    //创建服务器端通信时使用的加密ID表 注意：这一函数需要在程序的其他地方手动调用
    public static int _AddRpcEnum()
    {
        // Stores one secret value per RPC id in the global map; calling again overwrites the same
        // two entries.
        Main.gGlobal.gSecretMap[(ushort)RPC_BattleUnit_Enum.RPC_BattleUnit_DOWN_DIE] = 723541949;
        Main.gGlobal.gSecretMap[(ushort)RPC_BattleUnit_Enum.RPC_BattleUnit_UP_STATE] = 944666744;

        return 0;
    }

    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        // Only UP_STATE is handled here; every other id, including DOWN_DIE, falls to the empty
        // default.
        switch ((RPC_BattleUnit_Enum)rpcID)
        {
            case RPC_BattleUnit_Enum.RPC_BattleUnit_UP_STATE:
                // The mask is consumed from the buffer before the values, because UpdateAttribute
                // tests m_updateMask to decide whether to read them.
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Empty hook that subclasses override; it runs after all six fields are stored.
    /// </summary>
    public virtual void OnUpdateUnitInfo(uint cur_ARMS, uint max_ARMS, uint cur_SP, uint partner_id, byte pos, byte status) { }


    //更新属性前使用 根据掩码更新属性
    override public void UpdateAttribute(PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int)UpdateMask.UnitInfoMask))
        {
            // Four uints then two bytes, in the sender's order; reordering these reads would
            // misalign every value that follows.
            packetBuff.Read(ref attribute.cur_ARMS);
            packetBuff.Read(ref attribute.max_ARMS);
            packetBuff.Read(ref attribute.cur_SP);
            packetBuff.Read(ref attribute.partner_id);
            packetBuff.Read(ref attribute.pos);
            packetBuff.Read(ref attribute.status);
            //执行更新触发函数
            OnUpdateUnitInfo(attribute.cur_ARMS, attribute.max_ARMS, attribute.cur_SP, attribute.partner_id, attribute.pos, attribute.status);
        }
    }

    //更新掩码
    enum UpdateMask : ushort
    {
        UnitInfoMask = 0x01,
    }

    //属性结构体
    struct _fields
    {
        public uint cur_ARMS;
        public uint max_ARMS;
        public uint cur_SP;
        public uint partner_id;
        public byte pos;
        public byte status;
    }

    //属性api
    _fields attribute;
}
