/*
 * Mirrors one networked stacked item on the client: its UID, item id, owner and stack count, kept
 * in a private struct. An UP_STATE packet goes through ReadMask and then UpdateAttribute.
 * UpdateAttribute reads only the flagged fields, in fixed order, and passes each one to its
 * virtual OnUpdate hook. The property setters change only the local copy.
 */
using Dradenia.Network;


public abstract class StackItem_Client : NetObject
{
  public StackItem_Client()
	{
        // Sets classId to this class's id from the RPC enum, the kind of id that
        // NetObject.CreateObject receives in MessageService_Client.Process.
        classId = (ushort)RPC_StackItem_Enum.StackItem_CLASSID;
	}
    //ID
    public uint UID
    {
        set
        {
            attribute.UID = value;
        }
        get
        {
            return attribute.UID;
        }
    }
    //信息
    public uint stackItem_id
    {
        set
        {
            attribute.stackItem_id = value;
        }
        get
        {
            return attribute.stackItem_id;
        }
    }
    //拥有
    public uint Owner_ID
    {
        set
        {
            attribute.Owner_ID = value;
        }
        get
        {
            return attribute.Owner_ID;
        }
    }
    //叠加数
    public uint stack
    {
        set
        {
            attribute.stack = value;
        }
        get
        {
            return attribute.stack;
        }
    }
	public static int _AddRpcEnum()
	{
        Main.gGlobal.gSecretMap[(ushort)RPC_StackItem_Enum.RPC_StackItem_UP_STATE] = 836963663;
        Main.gGlobal.gSecretMap[(ushort)RPC_StackItem_Enum.RPC_StackItem_CL_State] = 1271153689;
		return 0;
	}
    struct _fields
    {
      //ID
      public uint UID;
      //信息
      public uint stackItem_id;
      //拥有
      public uint Owner_ID;
      //叠加数
      public uint stack;
    };
    /// <summary>
    /// Numbered from 1: idMask=1, infoMask=2, ownerMask=3, stackMask=4. They must match the order
    /// of the fields in the update.
    /// </summary>
    enum UpdateMask:ushort
    {
      idMask = 1,
      infoMask,
      ownerMask,
      stackMask,
    };
    _fields attribute;
    /// <summary>
    /// Only UP_STATE is handled. ReadMask consumes the mask before UpdateAttribute reads the
    /// values.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
      switch ((RPC_StackItem_Enum)rpcID)
      {
            case RPC_StackItem_Enum.RPC_StackItem_UP_STATE:
		                  ReadMask(packetBuff);
                          this.UpdateAttribute(packetBuff);
                break;
      default:
        break;
      }
    }
    #region Interface
/// <summary>
/// 更换ID
/// </summary>	
    public virtual void OnUpdateId(uint UID){}


/// <summary>
/// 更新信息
/// </summary>	
    public virtual void OnUpdateInfo(uint stackItem_id){}


/// <summary>
/// 更改拥有者
/// </summary>	
    public virtual void OnUpdateOwner(uint Owner_ID){}


/// <summary>
/// 道具数量
/// </summary>	
    public virtual void OnUpdateStack(uint stack){}
    #endregion
    /// <summary>
    /// Reads each flagged field in enum order and calls its hook after storing it. A mask with only
    /// ownerMask and stackMask reads Owner_ID, then stack, and leaves UID and stackItem_id
    /// unchanged.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff)
    {
      if (m_updateMask.IsUpdated((ushort)UpdateMask.idMask))
      {
        packetBuff.Read(ref attribute.UID);
        OnUpdateId(attribute.UID);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.infoMask))
      {
        packetBuff.Read(ref attribute.stackItem_id);
        OnUpdateInfo(attribute.stackItem_id);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.ownerMask))
      {
        packetBuff.Read(ref attribute.Owner_ID);
        OnUpdateOwner(attribute.Owner_ID);
      }
      if (m_updateMask.IsUpdated((ushort)UpdateMask.stackMask))
      {
        packetBuff.Read(ref attribute.stack);
        OnUpdateStack(attribute.stack);
      }
    }
}
