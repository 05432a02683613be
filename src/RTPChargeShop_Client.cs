/// <summary>
/// Holds the client copy of one charge shop entry of twenty-one fields and refreshes it from
/// UP_STATE packets. Process passes the buffer to ReadMask and then UpdateAttribute. There is only
/// one field group, so an update either replaces all twenty-one fields at once and calls
/// OnUpdateInfo with them, or changes nothing. Subclasses override OnUpdateInfo to react, and the
/// properties read or write the same private struct.
/// </summary>
public abstract class RTPChargeShop_Client : Dradenia.Network.NetObject
{
    public RTPChargeShop_Client()
    {
        classId = (ushort)RPC_RTPChargeShop_Enum.RTPChargeShop_CLASSID;
    }

    /// <summary>
    /// Properties wrap attribute fields one to one, and setters touch only the local copy without
    /// firing the hook. Before the first update, the four string properties return null and the
    /// numeric ones return 0. Code that shows this text should allow for null.
    /// </summary>
    public uint chargebox_ListID
    {
        get { return attribute.chargebox_ListID; }
        set { attribute.chargebox_ListID = value; }
    }

    public uint chargebox_ProductID
    {
        get { return attribute.chargebox_ProductID; }
        set { attribute.chargebox_ProductID = value; }
    }

    public byte chargebox_GroupsNum
    {
        get { return attribute.chargebox_GroupsNum; }
        set { attribute.chargebox_GroupsNum = value; }
    }

    public string item_icon_id
    {
        get { return attribute.item_icon_id; }
        set { attribute.item_icon_id = value; }
    }

    public string chargebox_Name
    {
        get { return attribute.chargebox_Name; }
        set { attribute.chargebox_Name = value; }
    }

    public ushort chargebox_type
    {
        get { return attribute.chargebox_type; }
        set { attribute.chargebox_type = value; }
    }

    public ushort chargebox_Status
    {
        get { return attribute.chargebox_Status; }
        set { attribute.chargebox_Status = value; }
    }

    public ushort chargebox_Quota
    {
        get { return attribute.chargebox_Quota; }
        set { attribute.chargebox_Quota = value; }
    }

    public string chargebox_Description
    {
        get { return attribute.chargebox_Description; }
        set { attribute.chargebox_Description = value; }
    }

    public uint chargebox_BuyGprice
    {
        get { return attribute.chargebox_BuyGprice; }
        set { attribute.chargebox_BuyGprice = value; }
    }

    public uint chargebox_BuyMprice
    {
        get { return attribute.chargebox_BuyMprice; }
        set { attribute.chargebox_BuyMprice = value; }
    }

    public uint chargebox_BuyHprice
    {
        get { return attribute.chargebox_BuyHprice; }
        set { attribute.chargebox_BuyHprice = value; }
    }

    public uint chargebox_BuyReqStamp
    {
        get { return attribute.chargebox_BuyReqStamp; }
        set { attribute.chargebox_BuyReqStamp = value; }
    }

    public uint chargebox_Function
    {
        get { return attribute.chargebox_Function; }
        set { attribute.chargebox_Function = value; }
    }

    public uint chargebox_Consume
    {
        get { return attribute.chargebox_Consume; }
        set { attribute.chargebox_Consume = value; }
    }

    public uint chargebox_overlap
    {
        get { return attribute.chargebox_overlap; }
        set { attribute.chargebox_overlap = value; }
    }

    public uint Chargebox_SellMprice
    {
        get { return attribute.Chargebox_SellMprice; }
        set { attribute.Chargebox_SellMprice = value; }
    }

    public byte chargebox_Recommend
    {
        get { return attribute.chargebox_Recommend; }
        set { attribute.chargebox_Recommend = value; }
    }

    public string chargeShop_IAP
    {
        get { return attribute.chargeShop_IAP; }
        set { attribute.chargeShop_IAP = value; }
    }

    public uint chargebox_BuyGemPrice
    {
        get { return attribute.chargebox_BuyGemPrice; }
        set { attribute.chargebox_BuyGemPrice = value; }
    }

    public uint chargebox_BuyLimit
    {
        get { return attribute.chargebox_BuyLimit; }
        set { attribute.chargebox_BuyLimit = value; }
    }

    /// <summary>
    /// Overwrites the gSecretMap entries for this class's two RPC ids with fixed numbers and
    /// returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChargeShop_Enum.RPC_RTPChargeShop_UP_STATE] = 395858590;
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPChargeShop_Enum.RPC_RTPChargeShop_REQ_STATE] = 494020399;
        return 0;
    }

    /// <summary>
    /// Only UP_STATE reaches UpdateAttribute. REQ_STATE and any unknown id fall through without
    /// touching the buffer or the stored fields.
    /// </summary>
    public override void Process(ushort rpcID, Dradenia.Network.PacketBuff packetBuff)
    {
        switch (rpcID)
        {
            case (ushort) RPC_RTPChargeShop_Enum.RPC_RTPChargeShop_UP_STATE:
            {
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            }
        }
    }


    /// <summary>
    /// Called once per update with every field of the group, after all of them have been stored, so
    /// an override can use either the arguments or the properties. The base version does nothing.
    /// </summary>
    public virtual void OnUpdateInfo(uint chargebox_ListID, uint chargebox_ProductID,
        byte chargebox_GroupsNum, string item_icon_id, string chargebox_Name, ushort chargebox_type,
        ushort chargebox_Status, ushort chargebox_Quota, string chargebox_Description,
        uint chargebox_BuyGprice, uint chargebox_BuyMprice, uint chargebox_BuyHprice,
        uint chargebox_BuyReqStamp, uint chargebox_Function, uint chargebox_Consume,
        uint chargebox_overlap, uint Chargebox_SellMprice, byte chargebox_Recommend,
        string chargeShop_IAP, uint chargebox_BuyGemPrice, uint chargebox_BuyLimit)
    {
    }


    /// <summary>
    /// When InfoMask is flagged, this reads all twenty-one values in a fixed order and then calls
    /// the hook once. Uint, byte, string and ushort reads follow each other in one buffer, and each
    /// takes the next value. Moving, adding or retyping one read therefore misplaces every later
    /// value. If the mask is not set, nothing is read and the old values stay.
    /// </summary>
    public override void UpdateAttribute(Dradenia.Network.PacketBuff packetBuff)
    {
        if (m_updateMask.IsUpdated((int) UpdateMask.InfoMask))
        {
            packetBuff.Read(ref attribute.chargebox_ListID);
            packetBuff.Read(ref attribute.chargebox_ProductID);
            packetBuff.Read(ref attribute.chargebox_GroupsNum);
            // Strings sit between fixed-size values, and the string Read overload decides how much
            // of the buffer each one takes.
            packetBuff.Read(ref attribute.item_icon_id);
            packetBuff.Read(ref attribute.chargebox_Name);
            packetBuff.Read(ref attribute.chargebox_type);
            packetBuff.Read(ref attribute.chargebox_Status);
            packetBuff.Read(ref attribute.chargebox_Quota);
            packetBuff.Read(ref attribute.chargebox_Description);
            packetBuff.Read(ref attribute.chargebox_BuyGprice);
            packetBuff.Read(ref attribute.chargebox_BuyMprice);
            packetBuff.Read(ref attribute.chargebox_BuyHprice);
            packetBuff.Read(ref attribute.chargebox_BuyReqStamp);
            packetBuff.Read(ref attribute.chargebox_Function);
            packetBuff.Read(ref attribute.chargebox_Consume);
            packetBuff.Read(ref attribute.chargebox_overlap);
            packetBuff.Read(ref attribute.Chargebox_SellMprice);
            packetBuff.Read(ref attribute.chargebox_Recommend);
            packetBuff.Read(ref attribute.chargeShop_IAP);
            packetBuff.Read(ref attribute.chargebox_BuyGemPrice);
            packetBuff.Read(ref attribute.chargebox_BuyLimit);

            // The hook runs only after the last read. If a read throws, the hook is not reached
            // and the fields read so far keep their new values.
            OnUpdateInfo(attribute.chargebox_ListID, attribute.chargebox_ProductID,
                attribute.chargebox_GroupsNum, attribute.item_icon_id, attribute.chargebox_Name,
                attribute.chargebox_type, attribute.chargebox_Status, attribute.chargebox_Quota,
                attribute.chargebox_Description, attribute.chargebox_BuyGprice,
                attribute.chargebox_BuyMprice, attribute.chargebox_BuyHprice,
                attribute.chargebox_BuyReqStamp, attribute.chargebox_Function,
                attribute.chargebox_Consume, attribute.chargebox_overlap,
                attribute.Chargebox_SellMprice, attribute.chargebox_Recommend,
                attribute.chargeShop_IAP, attribute.chargebox_BuyGemPrice,
                attribute.chargebox_BuyLimit);
        }
    }


    /// <summary>
    /// A single struct holds all synced fields, and the ref reads in UpdateAttribute write into it
    /// in place.
    /// </summary>
    private _fields attribute;

    /// <summary>
    /// With only one entry, the mask can mark only the whole record as changed, never a single
    /// field.
    /// </summary>
    private enum UpdateMask : ushort
    {
        InfoMask = 1, //Fields for Info	
    } ;

    /// <summary>
    /// String fields default to null and numeric ones to 0.
    /// </summary>
    private struct _fields
    {
        public uint chargebox_ListID;
        public uint chargebox_ProductID;
        public byte chargebox_GroupsNum;
        public string item_icon_id;
        public string chargebox_Name;
        public ushort chargebox_type;
        public ushort chargebox_Status;
        public ushort chargebox_Quota;
        public string chargebox_Description;
        public uint chargebox_BuyGprice;
        public uint chargebox_BuyMprice;
        public uint chargebox_BuyHprice;
        public uint chargebox_BuyReqStamp;
        public uint chargebox_Function;
        public uint chargebox_Consume;
        public uint chargebox_overlap;
        public uint Chargebox_SellMprice;
        public byte chargebox_Recommend;
        public string chargeShop_IAP;
        public uint chargebox_BuyGemPrice;
        public uint chargebox_BuyLimit;
    }
}
