/*
 * Keeps the client copy of one copper shop entry of fifteen fields and refreshes it from UP_STATE
 * packets. Process sends the buffer through ReadMask and then UpdateAttribute. When the single
 * Info group is flagged, UpdateAttribute reads every field in a fixed order into attribute and
 * then calls OnUpdateInfo once with all of them. Subclasses override that hook, and the properties
 * expose the same struct.
 */
using RPGNetwork.Pt;

/// <summary>
/// The class is abstract, so only a subclass is created, and the subclass supplies behavior by
/// overriding OnUpdateInfo.
/// </summary>
public abstract class RTPCopperShop_Client : Dradenia.Network.NetObject
{
    public RTPCopperShop_Client()
    {
        classId = (ushort)RPC_RTPCopperShop_Enum.RTPCopperShop_CLASSID;
    }

    /// <summary>
    /// Setters write only the local struct; they neither call OnUpdateInfo nor send anything.
    /// Strings are null and numbers 0 before the first update.
    /// </summary>
    public uint copperbox_ListID
    {
        get { return attribute.copperbox_ListID; }
        set { attribute.copperbox_ListID = value; }
    }

    public uint copperbox_ProductID
    {
        get { return attribute.copperbox_ProductID; }
        set { attribute.copperbox_ProductID = value; }
    }

    public byte copperbox_GroupsNum
    {
        get { return attribute.copperbox_GroupsNum; }
        set { attribute.copperbox_GroupsNum = value; }
    }

    public string item_icon_id
    {
        get { return attribute.item_icon_id; }
        set { attribute.item_icon_id = value; }
    }

    public string copperbox_Name
    {
        get { return attribute.copperbox_Name; }
        set { attribute.copperbox_Name = value; }
    }

    public ushort copperbox_type
    {
        get { return attribute.copperbox_type; }
        set { attribute.copperbox_type = value; }
    }

    public ushort copperbox_Status
    {
        get { return attribute.copperbox_Status; }
        set { attribute.copperbox_Status = value; }
    }

    public string copperbox_Description
    {
        get { return attribute.copperbox_Description; }
        set { attribute.copperbox_Description = value; }
    }

    public uint copperbox_Function
    {
        get { return attribute.copperbox_Function; }
        set { attribute.copperbox_Function = value; }
    }

    public uint copperbox_Consume
    {
        get { return attribute.copperbox_Consume; }
        set { attribute.copperbox_Consume = value; }
    }

    public uint copperbox_overlap
    {
        get { return attribute.copperbox_overlap; }
        set { attribute.copperbox_overlap = value; }
    }

    public uint copperbox_BuyCprice
    {
        get { return attribute.copperbox_BuyCprice; }
        set { attribute.copperbox_BuyCprice = value; }
    }

    public uint copperbox_BuyMax
    {
        get { return attribute.copperbox_BuyMax; }
        set { attribute.copperbox_BuyMax = value; }
    }

    public uint copperbox_CDHour
    {
        get { return attribute.copperbox_CDHour; }
        set { attribute.copperbox_CDHour = value; }
    }

    public uint copperbox_SellCprice
    {
        get { return attribute.copperbox_SellCprice; }
        set { attribute.copperbox_SellCprice = value; }
    }

    /// <summary>
    /// Puts a fixed number for each of this class's two RPC ids into gSecretMap, replacing any
    /// earlier values, and returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCopperShop_Enum.RPC_RTPCopperShop_UP_STATE] = 1721135850;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPCopperShop_Enum.RPC_RTPCopperShop_REQ_STATE] = 1919711124;
        return 0;
    }

    /// <summary>
    /// Unlisted ids, REQ_STATE included, are ignored and the buffer is left unread.
    /// </summary>
    public override void Process(ushort rpcID, Dradenia.Network.PacketBuff packetBuff)
    {
        switch (rpcID)
        {
            case (ushort) RPC_RTPCopperShop_Enum.RPC_RTPCopperShop_UP_STATE:
            {
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            }
        }
    }


    /// <summary>
    /// Empty by default. It is called after all fifteen fields are stored, so its arguments and the
    /// properties agree.
    /// </summary>
    public virtual void OnUpdateInfo(uint copperbox_ListID, uint copperbox_ProductID,
        byte copperbox_GroupsNum, string item_icon_id, string copperbox_Name, ushort copperbox_type,
        ushort copperbox_Status, string copperbox_Description, uint copperbox_Function,
        uint copperbox_Consume, uint copperbox_overlap, uint copperbox_BuyCprice,
        uint copperbox_BuyMax, uint copperbox_CDHour, uint copperbox_SellCprice)
    {
    }


    /// <summary>
    /// Reads follow the sender's field order and mix uint, byte, string and ushort values. Each
    /// read takes the next value, so changing one read shifts every later field. With the mask
    /// unset, nothing is read.
    /// </summary>
    public override void UpdateAttribute(Dradenia.Network.PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int) UpdateMask.InfoMask))
        {
            packetBuff.Read(ref attribute.copperbox_ListID);
            packetBuff.Read(ref attribute.copperbox_ProductID);
            packetBuff.Read(ref attribute.copperbox_GroupsNum);
            // The three strings are interleaved with numbers, so each string read must end exactly
            // where the next numeric value begins.
            packetBuff.Read(ref attribute.item_icon_id);
            packetBuff.Read(ref attribute.copperbox_Name);
            packetBuff.Read(ref attribute.copperbox_type);
            packetBuff.Read(ref attribute.copperbox_Status);
            packetBuff.Read(ref attribute.copperbox_Description);
            packetBuff.Read(ref attribute.copperbox_Function);
            packetBuff.Read(ref attribute.copperbox_Consume);
            packetBuff.Read(ref attribute.copperbox_overlap);
            packetBuff.Read(ref attribute.copperbox_BuyCprice);
            packetBuff.Read(ref attribute.copperbox_BuyMax);
            packetBuff.Read(ref attribute.copperbox_CDHour);
            packetBuff.Read(ref attribute.copperbox_SellCprice);

            // If any read throws, OnUpdateInfo is skipped and the fields read before the failure
            // keep their new values.
            OnUpdateInfo(attribute.copperbox_ListID, attribute.copperbox_ProductID,
                attribute.copperbox_GroupsNum, attribute.item_icon_id, attribute.copperbox_Name,
                attribute.copperbox_type, attribute.copperbox_Status,
                attribute.copperbox_Description, attribute.copperbox_Function,
                attribute.copperbox_Consume, attribute.copperbox_overlap, attribute.copperbox_BuyCprice,
                attribute.copperbox_BuyMax, attribute.copperbox_CDHour, attribute.copperbox_SellCprice);
        }
    }


    /// <summary>
    /// Stored as a field so the ref reads update it in place.
    /// </summary>
    private _fields attribute;

    /// <summary>
    /// One group only, so an update replaces the whole record or nothing.
    /// </summary>
    private enum UpdateMask : ushort
    {
        InfoMask = 1, //Fields for Info	
    } ;

    /// <summary>
    /// The field order here matches the read order, but only the Read calls decide what the buffer
    /// must hold.
    /// </summary>
    private struct _fields
    {
        public uint copperbox_ListID;
        public uint copperbox_ProductID;
        public byte copperbox_GroupsNum;
        public string item_icon_id;
        public string copperbox_Name;
        public ushort copperbox_type;
        public ushort copperbox_Status;
        public string copperbox_Description;
        public uint copperbox_Function;
        public uint copperbox_Consume;
        public uint copperbox_overlap;
        public uint copperbox_BuyCprice;
        public uint copperbox_BuyMax;
        public uint copperbox_CDHour;
        public uint copperbox_SellCprice;
    }
}
