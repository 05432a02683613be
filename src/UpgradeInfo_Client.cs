/*
 * Mirrors one networked partner upgrade record on the client: partner id, LV, exp, nextExp, three
 * base stats and rarity, kept in a private struct. An UP_STATE packet is handled by ReadMask
 * followed by UpdateAttribute. UpdateAttribute reads only the fields whose mask group is flagged,
 * in fixed order, and reports them through virtual OnUpdate hooks. Property setters change only
 * the local copy, with no hook or send.
 */
using Dradenia.Network;


public abstract class UpgradeInfo_Client : NetObject
{
  public UpgradeInfo_Client()
	{
        // Sets classId to this class's id from the RPC enum, the kind of id that
        // NetObject.CreateObject receives in MessageService_Client.Process.
        classId = (ushort)RPC_UpgradeInfo_Enum.UpgradeInfo_CLASSID;
	}
    //伙伴
    public uint partner_id
    {
        set
        {
            attribute.partner_id = value;
        }
        get
        {
            return attribute.partner_id;
        }
    }
    //等级
    public ushort LV
    {
        // LV is a ushort, unlike the uint fields around it. UpdateAttribute reads it with that
        // width, so changing the type changes how many bytes the update consumes.
        set
        {
            attribute.LV = value;
        }
        get
        {
            return attribute.LV;
        }
    }
    //EXP
    public uint exp
    {
        set
        {
            attribute.exp = value;
        }
        get
        {
            return attribute.exp;
        }
    }
    //NextEXP
    public uint nextExp
    {
        set
        {
            attribute.nextExp = value;
        }
        get
        {
            return attribute.nextExp;
        }
    }
    //基础力量
    public uint base_STR
    {
        set
        {
            attribute.base_STR = value;
        }
        get
        {
            return attribute.base_STR;
        }
    }
    //基础智力
    public uint base_INT
    {
        set
        {
            attribute.base_INT = value;
        }
        get
        {
            return attribute.base_INT;
        }
    }
    //基础武力
    public uint base_ARMS
    {
        set
        {
            attribute.base_ARMS = value;
        }
        get
        {
            return attribute.base_ARMS;
        }
    }
    //稀有度
    public byte rare
    {
        set
        {
            attribute.rare = value;
        }
        get
        {
            return attribute.rare;
        }
    }
	public static int _AddRpcEnum()
	{
        Main.gGlobal.gSecretMap[(ushort)RPC_UpgradeInfo_Enum.RPC_UpgradeInfo_UP_STATE] = 1278437925;
        Main.gGlobal.gSecretMap[(ushort)RPC_UpgradeInfo_Enum.RPC_UpgradeInfo_CL_State] = 2112225296;
		return 0;
	}
    struct _fields
    {
      //伙伴
      public uint partner_id;
      //等级
      public ushort LV;
      //EXP
      public uint exp;
      //NextEXP
      public uint nextExp;
      //基础力量
      public uint base_STR;
      //基础智力
      public uint base_INT;
      //基础武力
      public uint base_ARMS;
      //稀有度
      public byte rare;
    };
    /// <summary>
    /// Numbered from 1 to 6: infoMask=1, LVMask=2, expMask=3, nextExpMask=4, attributeMask=5,
    /// rareMask=6. attributeMask covers the three base stats together, so the mask has six groups
    /// for eight fields.
    /// </summary>
    enum UpdateMask:ushort
    {
      infoMask = 1,
      LVMask,
      expMask,
      nextExpMask,
      attributeMask,
      rareMask,
    };
    _fields attribute;
    /// <summary>
    /// Only UP_STATE is handled, and ReadMask must run before UpdateAttribute. Other ids, CL_State
    /// included, are ignored.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
      switch ((RPC_UpgradeInfo_Enum)rpcID)
      {
            case RPC_UpgradeInfo_Enum.RPC_UpgradeInfo_UP_STATE:
		                  ReadMask(packetBuff);
                          this.UpdateAttribute(packetBuff);
                break;
      default:
        break;
      }
    }
    #region Interface
/// <summary>
/// 情报
/// </summary>	
    public virtual void OnUpdateInfo(uint partner_id){}


/// <summary>
/// 等级
/// </summary>	
    public virtual void OnUpdateLV(ushort LV){}


/// <summary>
/// 经验
/// </summary>	
    public virtual void OnUpdateExp(uint exp){}


/// <summary>
/// 下级经验
/// </summary>	
    public virtual void OnUpdateNextExp(uint nextExp){}


/// <summary>
/// 基础属性
/// </summary>	
    public virtual void OnUpdateAttribute(uint base_STR, uint base_INT, uint base_ARMS){}


/// <summary>
/// 稀有度
/// </summary>	
    public virtual void OnUpdateRare(byte rare){}
    #endregion
    /// <summary>
    /// Goes through the six groups in enum order and reads only the flagged ones. With only expMask
    /// and rareMask set, it reads exp and rare, calls OnUpdateExp and then OnUpdateRare, and keeps
    /// LV and the other fields as they were.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff)
    {
      if (m_updateMask.IsUpdated((ushort)UpdateMask.infoMask))
      {
        packetBuff.Read(ref attribute.partner_id);
        OnUpdateInfo(attribute.partner_id);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.LVMask))
      {
        packetBuff.Read(ref attribute.LV);
        OnUpdateLV(attribute.LV);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.expMask))
      {
        packetBuff.Read(ref attribute.exp);
        OnUpdateExp(attribute.exp);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.nextExpMask))
      {
        packetBuff.Read(ref attribute.nextExp);
        OnUpdateNextExp(attribute.nextExp);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.attributeMask))
      {
        // The three base stats arrive as one group in the order STR, INT, ARMS. The hook runs
        // once, after all three are stored.
        packetBuff.Read(ref attribute.base_STR);
        packetBuff.Read(ref attribute.base_INT);
        packetBuff.Read(ref attribute.base_ARMS);
        OnUpdateAttribute(attribute.base_STR,attribute.base_INT,attribute.base_ARMS);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.rareMask))
      {
        // rare is a single byte, read last whenever its group is flagged.
        packetBuff.Read(ref attribute.rare);
        OnUpdateRare(attribute.rare);
      }
    }
}
