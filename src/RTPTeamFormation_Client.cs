/*
 * Mirrors one networked team formation on the client. It holds an owner, a team number, a
 * formation ID, and five slots of partner, weapon, armor, special and treasure UIDs in a private
 * _fields struct. An UP_STATE packet is handled by reading its update mask and then reading only
 * the flagged groups. Each group is read in a fixed order and then reported to a virtual OnUpdate
 * hook that subclasses override. The public properties read and write the same struct directly.
 * Setting them fires no hook and sends nothing.
 */
using Dradenia.Network;


public abstract class RTPTeamFormation_Client : NetObject
{
  public RTPTeamFormation_Client()
	{
        // Sets classId to this class's id from the RPC enum, the kind of id that
        // NetObject.CreateObject receives in MessageService_Client.Process.
        classId = (ushort)RPC_RTPTeamFormation_Enum.RTPTeamFormation_CLASSID;
	}
    //单件归属者
    public uint ownerID
    {
        // Like every setter in this class, it changes only the local attribute struct. No OnUpdate
        // hook runs and nothing is sent.
        set
        {
            attribute.ownerID = value;
        }
        // Like every getter here, it returns the last value stored, either by a setter or by
        // UpdateAttribute. It is 0 before the first update.
        get
        {
            return attribute.ownerID;
        }
    }
    //玩家编号
    public byte teamNo
    {
        set
        {
            attribute.teamNo = value;
        }
        get
        {
            return attribute.teamNo;
        }
    }
    //阵型ID
    public uint formationID
    {
        set
        {
            attribute.formationID = value;
        }
        get
        {
            return attribute.formationID;
        }
    }
    //UID1
    public uint partnerUID1
    {
        set
        {
            attribute.partnerUID1 = value;
        }
        get
        {
            return attribute.partnerUID1;
        }
    }
    //UID1
    public uint weaponUID1
    {
        set
        {
            attribute.weaponUID1 = value;
        }
        get
        {
            return attribute.weaponUID1;
        }
    }
    //UID1
    public uint armorUID1
    {
        set
        {
            attribute.armorUID1 = value;
        }
        get
        {
            return attribute.armorUID1;
        }
    }
    //UID1
    public uint specialUID1
    {
        set
        {
            attribute.specialUID1 = value;
        }
        get
        {
            return attribute.specialUID1;
        }
    }
    //UID1
    public uint treasureUID1
    {
        set
        {
            attribute.treasureUID1 = value;
        }
        get
        {
            return attribute.treasureUID1;
        }
    }
    //UID2
    public uint partnerUID2
    {
        set
        {
            attribute.partnerUID2 = value;
        }
        get
        {
            return attribute.partnerUID2;
        }
    }
    //UID2
    public uint weaponUID2
    {
        set
        {
            attribute.weaponUID2 = value;
        }
        get
        {
            return attribute.weaponUID2;
        }
    }
    //UID2
    public uint armorUID2
    {
        set
        {
            attribute.armorUID2 = value;
        }
        get
        {
            return attribute.armorUID2;
        }
    }
    //UID2
    public uint specialUID2
    {
        set
        {
            attribute.specialUID2 = value;
        }
        get
        {
            return attribute.specialUID2;
        }
    }
    //UID2
    public uint treasureUID2
    {
        set
        {
            attribute.treasureUID2 = value;
        }
        get
        {
            return attribute.treasureUID2;
        }
    }
    //UID3
    public uint partnerUID3
    {
        set
        {
            attribute.partnerUID3 = value;
        }
        get
        {
            return attribute.partnerUID3;
        }
    }
    //UID3
    public uint weaponUID3
    {
        set
        {
            attribute.weaponUID3 = value;
        }
        get
        {
            return attribute.weaponUID3;
        }
    }
    //UID3
    public uint armorUID3
    {
        set
        {
            attribute.armorUID3 = value;
        }
        get
        {
            return attribute.armorUID3;
        }
    }
    //UID3
    public uint specialUID3
    {
        set
        {
            attribute.specialUID3 = value;
        }
        get
        {
            return attribute.specialUID3;
        }
    }
    //UID3
    public uint treasureUID3
    {
        set
        {
            attribute.treasureUID3 = value;
        }
        get
        {
            return attribute.treasureUID3;
        }
    }
    //UID4
    public uint partnerUID4
    {
        set
        {
            attribute.partnerUID4 = value;
        }
        get
        {
            return attribute.partnerUID4;
        }
    }
    //UID4
    public uint weaponUID4
    {
        set
        {
            attribute.weaponUID4 = value;
        }
        get
        {
            return attribute.weaponUID4;
        }
    }
    //UID4
    public uint armorUID4
    {
        set
        {
            attribute.armorUID4 = value;
        }
        get
        {
            return attribute.armorUID4;
        }
    }
    //UID4
    public uint specialUID4
    {
        set
        {
            attribute.specialUID4 = value;
        }
        get
        {
            return attribute.specialUID4;
        }
    }
    //UID4
    public uint treasureUID4
    {
        set
        {
            attribute.treasureUID4 = value;
        }
        get
        {
            return attribute.treasureUID4;
        }
    }
    //UID5
    public uint partnerUID5
    {
        set
        {
            attribute.partnerUID5 = value;
        }
        get
        {
            return attribute.partnerUID5;
        }
    }
    //UID5
    public uint weaponUID5
    {
        set
        {
            attribute.weaponUID5 = value;
        }
        get
        {
            return attribute.weaponUID5;
        }
    }
    //UID5
    public uint armorUID5
    {
        set
        {
            attribute.armorUID5 = value;
        }
        get
        {
            return attribute.armorUID5;
        }
    }
    //UID5
    public uint specialUID5
    {
        set
        {
            attribute.specialUID5 = value;
        }
        get
        {
            return attribute.specialUID5;
        }
    }
    //UID5
    public uint treasureUID5
    {
        set
        {
            attribute.treasureUID5 = value;
        }
        get
        {
            return attribute.treasureUID5;
        }
    }
	/// <summary>
	/// Adds gSecretMap entries for this class's two RPC ids, UP_STATE and CL_State. It always
	/// returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPTeamFormation_Enum.RPC_RTPTeamFormation_UP_STATE] = 2134772658;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPTeamFormation_Enum.RPC_RTPTeamFormation_CL_State] = 1319065090;
		return 0;
	}
    /// <summary>
    /// The properties and UpdateAttribute both write straight into this struct, held by value in
    /// the attribute field, so the fields update in place. Every member starts at 0.
    /// </summary>
    struct _fields
    {
      //单件归属者
      public uint ownerID;
      //玩家编号
      public byte teamNo;
      //阵型ID
      public uint formationID;
      //UID1
      public uint partnerUID1;
      //UID1
      public uint weaponUID1;
      //UID1
      public uint armorUID1;
      //UID1
      public uint specialUID1;
      //UID1
      public uint treasureUID1;
      //UID2
      public uint partnerUID2;
      //UID2
      public uint weaponUID2;
      //UID2
      public uint armorUID2;
      //UID2
      public uint specialUID2;
      //UID2
      public uint treasureUID2;
      //UID3
      public uint partnerUID3;
      //UID3
      public uint weaponUID3;
      //UID3
      public uint armorUID3;
      //UID3
      public uint specialUID3;
      //UID3
      public uint treasureUID3;
      //UID4
      public uint partnerUID4;
      //UID4
      public uint weaponUID4;
      //UID4
      public uint armorUID4;
      //UID4
      public uint specialUID4;
      //UID4
      public uint treasureUID4;
      //UID5
      public uint partnerUID5;
      //UID5
      public uint weaponUID5;
      //UID5
      public uint armorUID5;
      //UID5
      public uint specialUID5;
      //UID5
      public uint treasureUID5;
    };
    /// <summary>
    /// Auto-numbered from 1: idMask=1, formationIDMask=2, teamSlot1Mask=3 up to teamSlot5Mask=7.
    /// The values are passed to IsUpdated and must match the mask read from the packet. Inserting
    /// or reordering members shifts every later value.
    /// </summary>
    enum UpdateMask:ushort
    {
      idMask = 1,
      formationIDMask,
      teamSlot1Mask,
      teamSlot2Mask,
      teamSlot3Mask,
      teamSlot4Mask,
      teamSlot5Mask,
    };
    _fields attribute;
    /// <summary>
    /// Only UP_STATE is handled. Any other id, CL_State included, is ignored and the buffer is left
    /// unread.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
      switch ((RPC_RTPTeamFormation_Enum)rpcID)
      {
            case RPC_RTPTeamFormation_Enum.RPC_RTPTeamFormation_UP_STATE:
		                  // The mask comes first in the packet. ReadMask must therefore run before
		                  // UpdateAttribute, whose IsUpdated checks decide which values follow.
		                  ReadMask(packetBuff);
                          this.UpdateAttribute(packetBuff);
                break;
      default:
        break;
      }
    }
    #region Interface
/// <summary>
/// 更换信息
/// </summary>	
    public virtual void OnUpdateId(uint ownerID, byte teamNo){}


/// <summary>
/// 阵型ID
/// </summary>	
    public virtual void OnUpdateFormationID(uint formationID){}


/// <summary>
/// 站位BUFF1
/// </summary>	
    public virtual void OnUpdateTeamSlot1(uint partnerUID1, uint weaponUID1, uint armorUID1, uint specialUID1, uint treasureUID1){}


/// <summary>
/// 站位BUFF2
/// </summary>	
    public virtual void OnUpdateTeamSlot2(uint partnerUID2, uint weaponUID2, uint armorUID2, uint specialUID2, uint treasureUID2){}


/// <summary>
/// 站位BUFF3
/// </summary>	
    public virtual void OnUpdateTeamSlot3(uint partnerUID3, uint weaponUID3, uint armorUID3, uint specialUID3, uint treasureUID3){}


/// <summary>
/// 站位BUFF4
/// </summary>	
    public virtual void OnUpdateTeamSlot4(uint partnerUID4, uint weaponUID4, uint armorUID4, uint specialUID4, uint treasureUID4){}


/// <summary>
/// 站位BUFF5
/// </summary>	
    public virtual void OnUpdateTeamSlot5(uint partnerUID5, uint weaponUID5, uint armorUID5, uint specialUID5, uint treasureUID5){}
    #endregion
    /// <summary>
    /// Checks the seven groups in enum order and reads only those that are flagged. Groups that are
    /// not flagged keep their old values and fire no hook. For example, a mask with only
    /// formationIDMask and teamSlot2Mask reads formationID, then partnerUID2 through treasureUID2.
    /// It calls OnUpdateFormationID and then OnUpdateTeamSlot2.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff)
    {
      if (m_updateMask.IsUpdated((ushort)UpdateMask.idMask))
      {
        // ownerID and teamNo share one flag, so they are always read as a pair, and the hook sees
        // both new values.
        packetBuff.Read(ref attribute.ownerID);
        packetBuff.Read(ref attribute.teamNo);
        OnUpdateId(attribute.ownerID,attribute.teamNo);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.formationIDMask))
      {
        packetBuff.Read(ref attribute.formationID);
        OnUpdateFormationID(attribute.formationID);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.teamSlot1Mask))
      {
        // Every slot is read in the same order: partner, weapon, armor, special, treasure. The
        // hook runs only after all five are stored, so an override never sees a partly updated
        // slot.
        packetBuff.Read(ref attribute.partnerUID1);
        packetBuff.Read(ref attribute.weaponUID1);
        packetBuff.Read(ref attribute.armorUID1);
        packetBuff.Read(ref attribute.specialUID1);
        packetBuff.Read(ref attribute.treasureUID1);
        OnUpdateTeamSlot1(attribute.partnerUID1,attribute.weaponUID1,attribute.armorUID1,attribute.specialUID1,attribute.treasureUID1);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.teamSlot2Mask))
      {
        packetBuff.Read(ref attribute.partnerUID2);
        packetBuff.Read(ref attribute.weaponUID2);
        packetBuff.Read(ref attribute.armorUID2);
        packetBuff.Read(ref attribute.specialUID2);
        packetBuff.Read(ref attribute.treasureUID2);
        OnUpdateTeamSlot2(attribute.partnerUID2,attribute.weaponUID2,attribute.armorUID2,attribute.specialUID2,attribute.treasureUID2);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.teamSlot3Mask))
      {
        packetBuff.Read(ref attribute.partnerUID3);
        packetBuff.Read(ref attribute.weaponUID3);
        packetBuff.Read(ref attribute.armorUID3);
        packetBuff.Read(ref attribute.specialUID3);
        packetBuff.Read(ref attribute.treasureUID3);
        OnUpdateTeamSlot3(attribute.partnerUID3,attribute.weaponUID3,attribute.armorUID3,attribute.specialUID3,attribute.treasureUID3);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.teamSlot4Mask))
      {
        packetBuff.Read(ref attribute.partnerUID4);
        packetBuff.Read(ref attribute.weaponUID4);
        packetBuff.Read(ref attribute.armorUID4);
        packetBuff.Read(ref attribute.specialUID4);
        packetBuff.Read(ref attribute.treasureUID4);
        OnUpdateTeamSlot4(attribute.partnerUID4,attribute.weaponUID4,attribute.armorUID4,attribute.specialUID4,attribute.treasureUID4);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.teamSlot5Mask))
      {
        packetBuff.Read(ref attribute.partnerUID5);
        packetBuff.Read(ref attribute.weaponUID5);
        packetBuff.Read(ref attribute.armorUID5);
        packetBuff.Read(ref attribute.specialUID5);
        packetBuff.Read(ref attribute.treasureUID5);
        OnUpdateTeamSlot5(attribute.partnerUID5,attribute.weaponUID5,attribute.armorUID5,attribute.specialUID5,attribute.treasureUID5);
      }
    }
}
