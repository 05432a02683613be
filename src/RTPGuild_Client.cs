/*
 * Holds the last known state of one guild as flat fields in a private struct, exposed through
 * get/set properties, and brings it up to date from UP_STATE packets. Process reads the update
 * mask first. UpdateAttribute then walks the 23 field groups in enum order, reads only the flagged
 * groups from the buffer, and calls each group's virtual hook once its values are stored. Groups
 * that are not flagged keep their earlier values, so one packet can carry a single changed group.
 * The setters write the stored fields directly and call no hook.
 */
using Dradenia.Network;

/// <summary>
/// Client mirror of a guild: the player's own guild (Player.gGuild) or one listed in a search,
/// ranking or war target list. UP_STATE refreshes the flagged groups, and RTPGuild passes the
/// player's own guild's changes to the guild panel.
/// </summary>
public abstract class RTPGuild_Client : NetObject
{

    /// <summary>
    /// Sets the class id inherited from NetObject to this class's value. The fields all start at
    /// zero, false or null until updates arrive.
    /// </summary>
    public RTPGuild_Client()
    {
        classId = (ushort)RPC_RTPGuild_Enum.RTPGuild_CLASSID;
    }
    /// <summary>
    /// 0 until a packet flags idMask; OnUpdateId then receives the new value.
    /// </summary>
    public uint UID
    {
        get { return attribute.UID; }
        set { attribute.UID = value; }
    }
    /// <summary>
    /// Null until an update with nameMask has arrived, because string fields of _fields start as
    /// null. info, announcement, defendGuildName and the defender names behave the same way.
    /// </summary>
    public string name
    {
        get { return attribute.name; }
        set { attribute.name = value; }
    }
    /// <summary>
    /// A ushort, unlike the uint defender levels, so the Read overload in UpdateAttribute takes a
    /// value of this width from the buffer.
    /// </summary>
    public ushort level
    {
        get { return attribute.level; }
        set { attribute.level = value; }
    }
    /// <summary>
    /// exp and nextLVexp travel in separate groups. When one packet carries both, OnUpdateExp runs
    /// before nextLVexp has been read, so a hook comparing them still sees the old nextLVexp.
    /// </summary>
    public uint exp
    {
        get { return attribute.exp; }
        set { attribute.exp = value; }
    }
    public uint nextLVexp
    {
        get { return attribute.nextLVexp; }
        set { attribute.nextLVexp = value; }
    }
    /// <summary>
    /// info and announcement are separate groups, each read and reported on its own.
    /// </summary>
    public string info
    {
        get { return attribute.info; }
        set { attribute.info = value; }
    }
    public string announcement
    {
        get { return attribute.announcement; }
        set { attribute.announcement = value; }
    }
    /// <summary>
    /// battleElement and element1 to element5 form one group. A change to any one of them brings
    /// all six in the packet.
    /// </summary>
    public byte battleElement
    {
        get { return attribute.battleElement; }
        set { attribute.battleElement = value; }
    }
    public byte element1
    {
        get { return attribute.element1; }
        set { attribute.element1 = value; }
    }
    public byte element2
    {
        get { return attribute.element2; }
        set { attribute.element2 = value; }
    }
    public byte element3
    {
        get { return attribute.element3; }
        set { attribute.element3 = value; }
    }
    public byte element4
    {
        get { return attribute.element4; }
        set { attribute.element4 = value; }
    }
    public byte element5
    {
        get { return attribute.element5; }
        set { attribute.element5 = value; }
    }
    /// <summary>
    /// Always arrives together with buffEndTime in the buff group; OnUpdateBuff receives both.
    /// </summary>
    public uint buffID
    {
        get { return attribute.buffID; }
        set { attribute.buffID = value; }
    }
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public uint buffEndTime
    {
        get { return attribute.buffEndTime; }
        set { attribute.buffEndTime = value; }
    }
    /// <summary>
    /// Paired with memberMaxSize in one group, so a hook never sees a new size with a stale
    /// maximum.
    /// </summary>
    public uint memberSize
    {
        get { return attribute.memberSize; }
        set { attribute.memberSize = value; }
    }
    public uint memberMaxSize
    {
        get { return attribute.memberMaxSize; }
        set { attribute.memberMaxSize = value; }
    }
    /// <summary>
    /// Arrives together with nextBPRecover. Each battle point update overwrites the value
    /// Player.Update has been counting down with the sender's fresh number of seconds.
    /// </summary>
    public uint battlePoint
    {
        get { return attribute.battlePoint; }
        set { attribute.battlePoint = value; }
    }
    /// <summary>
    /// Seconds until the next battle point comes back. Player.Update counts it down between
    /// updates, so it is not a point in time.
    /// </summary>
    public uint nextBPRecover
    {
        get { return attribute.nextBPRecover; }
        set { attribute.nextBPRecover = value; }
    }
    /// <summary>
    /// defendGuildUID, defendGuildName and defendGuildLv form the battleInfo group and change
    /// together.
    /// </summary>
    public uint defendGuildUID
    {
        get { return attribute.defendGuildUID; }
        set { attribute.defendGuildUID = value; }
    }
    public string defendGuildName
    {
        get { return attribute.defendGuildName; }
        set { attribute.defendGuildName = value; }
    }
    public ushort defendGuildLv
    {
        get { return attribute.defendGuildLv; }
        set { attribute.defendGuildLv = value; }
    }
    /// <summary>
    /// Defence post slots 1 to 10 each hold five fields: post id, side, name, level and renown.
    /// Slot n is refreshed only by its own mask, so one post can change without resending the other
    /// nine.
    /// </summary>
    public uint defPostID1
    {
        get { return attribute.defPostID1; }
        set { attribute.defPostID1 = value; }
    }
    /// <summary>
    /// A byte read between the post id and the defender name; its width fixes where the name starts
    /// in the buffer.
    /// </summary>
    public byte defPostSide1
    {
        get { return attribute.defPostSide1; }
        set { attribute.defPostSide1 = value; }
    }
    public string defName1
    {
        get { return attribute.defName1; }
        set { attribute.defName1 = value; }
    }
    /// <summary>
    /// A uint, unlike the guild's own ushort level, so the two kinds of level are read with
    /// different widths.
    /// </summary>
    public uint defLevel1
    {
        get { return attribute.defLevel1; }
        set { attribute.defLevel1 = value; }
    }
    public uint defRenown1
    {
        get { return attribute.defRenown1; }
        set { attribute.defRenown1 = value; }
    }
    public uint defPostID2
    {
        get { return attribute.defPostID2; }
        set { attribute.defPostID2 = value; }
    }
    public byte defPostSide2
    {
        get { return attribute.defPostSide2; }
        set { attribute.defPostSide2 = value; }
    }
    public string defName2
    {
        get { return attribute.defName2; }
        set { attribute.defName2 = value; }
    }
    public uint defLevel2
    {
        get { return attribute.defLevel2; }
        set { attribute.defLevel2 = value; }
    }
    public uint defRenown2
    {
        get { return attribute.defRenown2; }
        set { attribute.defRenown2 = value; }
    }
    public uint defPostID3
    {
        get { return attribute.defPostID3; }
        set { attribute.defPostID3 = value; }
    }
    public byte defPostSide3
    {
        get { return attribute.defPostSide3; }
        set { attribute.defPostSide3 = value; }
    }
    public string defName3
    {
        get { return attribute.defName3; }
        set { attribute.defName3 = value; }
    }
    public uint defLevel3
    {
        get { return attribute.defLevel3; }
        set { attribute.defLevel3 = value; }
    }
    public uint defRenown3
    {
        get { return attribute.defRenown3; }
        set { attribute.defRenown3 = value; }
    }
    public uint defPostID4
    {
        get { return attribute.defPostID4; }
        set { attribute.defPostID4 = value; }
    }
    public byte defPostSide4
    {
        get { return attribute.defPostSide4; }
        set { attribute.defPostSide4 = value; }
    }
    public string defName4
    {
        get { return attribute.defName4; }
        set { attribute.defName4 = value; }
    }
    public uint defLevel4
    {
        get { return attribute.defLevel4; }
        set { attribute.defLevel4 = value; }
    }
    public uint defRenown4
    {
        get { return attribute.defRenown4; }
        set { attribute.defRenown4 = value; }
    }
    public uint defPostID5
    {
        get { return attribute.defPostID5; }
        set { attribute.defPostID5 = value; }
    }
    public byte defPostSide5
    {
        get { return attribute.defPostSide5; }
        set { attribute.defPostSide5 = value; }
    }
    public string defName5
    {
        get { return attribute.defName5; }
        set { attribute.defName5 = value; }
    }
    public uint defLevel5
    {
        get { return attribute.defLevel5; }
        set { attribute.defLevel5 = value; }
    }
    public uint defRenown5
    {
        get { return attribute.defRenown5; }
        set { attribute.defRenown5 = value; }
    }
    public uint defPostID6
    {
        get { return attribute.defPostID6; }
        set { attribute.defPostID6 = value; }
    }
    public byte defPostSide6
    {
        get { return attribute.defPostSide6; }
        set { attribute.defPostSide6 = value; }
    }
    public string defName6
    {
        get { return attribute.defName6; }
        set { attribute.defName6 = value; }
    }
    public uint defLevel6
    {
        get { return attribute.defLevel6; }
        set { attribute.defLevel6 = value; }
    }
    public uint defRenown6
    {
        get { return attribute.defRenown6; }
        set { attribute.defRenown6 = value; }
    }
    public uint defPostID7
    {
        get { return attribute.defPostID7; }
        set { attribute.defPostID7 = value; }
    }
    public byte defPostSide7
    {
        get { return attribute.defPostSide7; }
        set { attribute.defPostSide7 = value; }
    }
    public string defName7
    {
        get { return attribute.defName7; }
        set { attribute.defName7 = value; }
    }
    public uint defLevel7
    {
        get { return attribute.defLevel7; }
        set { attribute.defLevel7 = value; }
    }
    public uint defRenown7
    {
        get { return attribute.defRenown7; }
        set { attribute.defRenown7 = value; }
    }
    public uint defPostID8
    {
        get { return attribute.defPostID8; }
        set { attribute.defPostID8 = value; }
    }
    public byte defPostSide8
    {
        get { return attribute.defPostSide8; }
        set { attribute.defPostSide8 = value; }
    }
    public string defName8
    {
        get { return attribute.defName8; }
        set { attribute.defName8 = value; }
    }
    public uint defLevel8
    {
        get { return attribute.defLevel8; }
        set { attribute.defLevel8 = value; }
    }
    public uint defRenown8
    {
        get { return attribute.defRenown8; }
        set { attribute.defRenown8 = value; }
    }
    public uint defPostID9
    {
        get { return attribute.defPostID9; }
        set { attribute.defPostID9 = value; }
    }
    public byte defPostSide9
    {
        get { return attribute.defPostSide9; }
        set { attribute.defPostSide9 = value; }
    }
    public string defName9
    {
        get { return attribute.defName9; }
        set { attribute.defName9 = value; }
    }
    public uint defLevel9
    {
        get { return attribute.defLevel9; }
        set { attribute.defLevel9 = value; }
    }
    public uint defRenown9
    {
        get { return attribute.defRenown9; }
        set { attribute.defRenown9 = value; }
    }
    /// <summary>
    /// The last slot, refreshed by defPost10Mask (group 22), just before warStartTime.
    /// </summary>
    public uint defPostID10
    {
        get { return attribute.defPostID10; }
        set { attribute.defPostID10 = value; }
    }
    public byte defPostSide10
    {
        get { return attribute.defPostSide10; }
        set { attribute.defPostSide10 = value; }
    }
    public string defName10
    {
        get { return attribute.defName10; }
        set { attribute.defName10 = value; }
    }
    public uint defLevel10
    {
        get { return attribute.defLevel10; }
        set { attribute.defLevel10 = value; }
    }
    public uint defRenown10
    {
        get { return attribute.defRenown10; }
        set { attribute.defRenown10 = value; }
    }
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public uint warStartTime
    {
        get { return attribute.warStartTime; }
        set { attribute.warStartTime = value; }
    }

    /// <summary>
    /// Held by value inside this object. Each property reads or writes a field of it directly, and
    /// UpdateAttribute fills it through ref reads.
    /// </summary>
    private _fields attribute;

    /// <summary>
    /// Registers the one RPC id this class handles in the shared map. Always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        // The real code for this id is not known, so it is registered as 0.
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPGuild_Enum.RPC_RTPGuild_UP_STATE] = 0;
        return 0;
    }


    /// <summary>
    /// Each value names a group of one or more fields that travel together, numbered 1 to 23
    /// without gaps. The numbering must agree with the sender's.
    /// </summary>
    private enum UpdateMask : ushort
    {
        /// <summary>
        /// UpdateAttribute tests these in ascending order, and that order is also the order of the
        /// values in the buffer.
        /// </summary>
        idMask = 1,
        nameMask = 2,
        levelMask = 3,
        expMask = 4,
        nextLVexpMask = 5,
        infoMask = 6,
        announcementMask = 7,
        /// <summary>
        /// One flag covers six byte fields.
        /// </summary>
        elementsMask = 8,
        buffMask = 9,
        memberSizeMask = 10,
        battlePointMask = 11,
        /// <summary>
        /// One flag covers three fields of different types: uint, string and ushort.
        /// </summary>
        battleInfoMask = 12,
        /// <summary>
        /// Defence post n uses value 12 + n. For example, post 7 is 19 and post 10 is 22.
        /// </summary>
        defPost1Mask = 13,
        defPost2Mask = 14,
        defPost3Mask = 15,
        defPost4Mask = 16,
        defPost5Mask = 17,
        defPost6Mask = 18,
        defPost7Mask = 19,
        defPost8Mask = 20,
        defPost9Mask = 21,
        defPost10Mask = 22,
        /// <summary>
        /// The last group, so its value is read after every flagged defence post.
        /// </summary>
        warStartTimeMask = 23,
    }
    /// <summary>
    /// The only rpc id handled is UP_STATE.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPGuild_Enum)rpcID)
        {
            case RPC_RTPGuild_Enum.RPC_RTPGuild_UP_STATE:
                // UpdateAttribute tests m_updateMask, so the mask has to be read from the buffer
                // before the field values that follow it.
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
            // Any other rpc id is ignored, and its buffer is left unread.
            default:
                break;
        }
    }

    /// <summary>
    /// Empty by default, for subclasses to override. Each hook is called after its fields are
    /// stored, so inside a hook the matching properties already return the new values.
    /// </summary>
    public virtual void OnUpdateId(uint UID) {}
    public virtual void OnUpdateName(string name) {}
    public virtual void OnUpdateLevel(ushort level) {}
    public virtual void OnUpdateExp(uint exp) {}
    public virtual void OnUpdateNextLVexp(uint nextLVexp) {}
    public virtual void OnUpdateInfo(string info) {}
    public virtual void OnUpdateAnnouncement(string announcement) {}
    /// <summary>
    /// Receives all six values even when only one of them changed.
    /// </summary>
    public virtual void OnUpdateElements(byte battleElement, byte element1, byte element2, byte element3, byte element4, byte element5) {}
    public virtual void OnUpdateBuff(uint buffID, uint buffEndTime) {}
    public virtual void OnUpdateMemberSize(uint memberSize, uint memberMaxSize) {}
    /// <summary>
    /// nextBPRecover here is the sender's value at update time, not the counted-down value.
    /// </summary>
    public virtual void OnUpdateBattlePoint(uint battlePoint, uint nextBPRecover) {}
    public virtual void OnUpdateBattleInfo(uint defendGuildUID, string defendGuildName, ushort defendGuildLv) {}
    /// <summary>
    /// The ten post hooks have the same shape. Each is called only for its own slot, with that
    /// slot's five fields.
    /// </summary>
    public virtual void OnUpdateDefPost1(uint defPostID1, byte defPostSide1, string defName1, uint defLevel1, uint defRenown1) {}
    public virtual void OnUpdateDefPost2(uint defPostID2, byte defPostSide2, string defName2, uint defLevel2, uint defRenown2) {}
    public virtual void OnUpdateDefPost3(uint defPostID3, byte defPostSide3, string defName3, uint defLevel3, uint defRenown3) {}
    public virtual void OnUpdateDefPost4(uint defPostID4, byte defPostSide4, string defName4, uint defLevel4, uint defRenown4) {}
    public virtual void OnUpdateDefPost5(uint defPostID5, byte defPostSide5, string defName5, uint defLevel5, uint defRenown5) {}
    public virtual void OnUpdateDefPost6(uint defPostID6, byte defPostSide6, string defName6, uint defLevel6, uint defRenown6) {}
    public virtual void OnUpdateDefPost7(uint defPostID7, byte defPostSide7, string defName7, uint defLevel7, uint defRenown7) {}
    public virtual void OnUpdateDefPost8(uint defPostID8, byte defPostSide8, string defName8, uint defLevel8, uint defRenown8) {}
    public virtual void OnUpdateDefPost9(uint defPostID9, byte defPostSide9, string defName9, uint defLevel9, uint defRenown9) {}
    public virtual void OnUpdateDefPost10(uint defPostID10, byte defPostSide10, string defName10, uint defLevel10, uint defRenown10) {}
    public virtual void OnUpdateWarStartTime(uint warStartTime) {}

    /// <summary>
    /// Reads only the groups the mask flags, in enum order, and calls each group's hook before
    /// testing the next flag. A hook therefore runs while later groups of the same packet are still
    /// unread and still hold their old values.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            // Stores into the struct through ref, so UID changes in place without rebuilding
            // attribute.
            packetBuff.Read(ref attribute.UID);
            OnUpdateId(attribute.UID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.nameMask ) )
        {
            // Until this runs once, name stays null.
            packetBuff.Read(ref attribute.name);
            OnUpdateName(attribute.name);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.levelMask ) )
        {
            packetBuff.Read(ref attribute.level);
            OnUpdateLevel(attribute.level);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.expMask ) )
        {
            // Runs before nextLVexpMask is tested, as noted at exp.
            packetBuff.Read(ref attribute.exp);
            OnUpdateExp(attribute.exp);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.nextLVexpMask ) )
        {
            packetBuff.Read(ref attribute.nextLVexp);
            OnUpdateNextLVexp(attribute.nextLVexp);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.info);
            OnUpdateInfo(attribute.info);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.announcementMask ) )
        {
            packetBuff.Read(ref attribute.announcement);
            OnUpdateAnnouncement(attribute.announcement);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.elementsMask ) )
        {
            // Six bytes: the battle element, then the five element slots.
            packetBuff.Read(ref attribute.battleElement);
            packetBuff.Read(ref attribute.element1);
            packetBuff.Read(ref attribute.element2);
            packetBuff.Read(ref attribute.element3);
            packetBuff.Read(ref attribute.element4);
            packetBuff.Read(ref attribute.element5);
            OnUpdateElements(attribute.battleElement, attribute.element1, attribute.element2, attribute.element3, attribute.element4, attribute.element5);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.buffMask ) )
        {
            // Buff id first, then its end time; OnUpdateBuff gets both.
            packetBuff.Read(ref attribute.buffID);
            packetBuff.Read(ref attribute.buffEndTime);
            OnUpdateBuff(attribute.buffID, attribute.buffEndTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.memberSizeMask ) )
        {
            // Current count, then the cap, both read before the one hook call.
            packetBuff.Read(ref attribute.memberSize);
            packetBuff.Read(ref attribute.memberMaxSize);
            OnUpdateMemberSize(attribute.memberSize, attribute.memberMaxSize);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.battlePointMask ) )
        {
            // The seconds value read here replaces whatever countdown was running.
            packetBuff.Read(ref attribute.battlePoint);
            packetBuff.Read(ref attribute.nextBPRecover);
            OnUpdateBattlePoint(attribute.battlePoint, attribute.nextBPRecover);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.battleInfoMask ) )
        {
            // The guild this guild is at war with: uint UID, string name, then a ushort level.
            packetBuff.Read(ref attribute.defendGuildUID);
            packetBuff.Read(ref attribute.defendGuildName);
            packetBuff.Read(ref attribute.defendGuildLv);
            OnUpdateBattleInfo(attribute.defendGuildUID, attribute.defendGuildName, attribute.defendGuildLv);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost1Mask ) )
        {
            // Post id, side, defender name, level, renown, in that order. The other nine posts read
            // the same way.
            packetBuff.Read(ref attribute.defPostID1);
            packetBuff.Read(ref attribute.defPostSide1);
            packetBuff.Read(ref attribute.defName1);
            packetBuff.Read(ref attribute.defLevel1);
            packetBuff.Read(ref attribute.defRenown1);
            OnUpdateDefPost1(attribute.defPostID1, attribute.defPostSide1, attribute.defName1, attribute.defLevel1, attribute.defRenown1);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost2Mask ) )
        {
            // Same five-field order as post 1.
            packetBuff.Read(ref attribute.defPostID2);
            packetBuff.Read(ref attribute.defPostSide2);
            packetBuff.Read(ref attribute.defName2);
            packetBuff.Read(ref attribute.defLevel2);
            packetBuff.Read(ref attribute.defRenown2);
            OnUpdateDefPost2(attribute.defPostID2, attribute.defPostSide2, attribute.defName2, attribute.defLevel2, attribute.defRenown2);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost3Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID3);
            packetBuff.Read(ref attribute.defPostSide3);
            packetBuff.Read(ref attribute.defName3);
            packetBuff.Read(ref attribute.defLevel3);
            packetBuff.Read(ref attribute.defRenown3);
            OnUpdateDefPost3(attribute.defPostID3, attribute.defPostSide3, attribute.defName3, attribute.defLevel3, attribute.defRenown3);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost4Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID4);
            packetBuff.Read(ref attribute.defPostSide4);
            packetBuff.Read(ref attribute.defName4);
            packetBuff.Read(ref attribute.defLevel4);
            packetBuff.Read(ref attribute.defRenown4);
            OnUpdateDefPost4(attribute.defPostID4, attribute.defPostSide4, attribute.defName4, attribute.defLevel4, attribute.defRenown4);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost5Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID5);
            packetBuff.Read(ref attribute.defPostSide5);
            packetBuff.Read(ref attribute.defName5);
            packetBuff.Read(ref attribute.defLevel5);
            packetBuff.Read(ref attribute.defRenown5);
            OnUpdateDefPost5(attribute.defPostID5, attribute.defPostSide5, attribute.defName5, attribute.defLevel5, attribute.defRenown5);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost6Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID6);
            packetBuff.Read(ref attribute.defPostSide6);
            packetBuff.Read(ref attribute.defName6);
            packetBuff.Read(ref attribute.defLevel6);
            packetBuff.Read(ref attribute.defRenown6);
            OnUpdateDefPost6(attribute.defPostID6, attribute.defPostSide6, attribute.defName6, attribute.defLevel6, attribute.defRenown6);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost7Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID7);
            packetBuff.Read(ref attribute.defPostSide7);
            packetBuff.Read(ref attribute.defName7);
            packetBuff.Read(ref attribute.defLevel7);
            packetBuff.Read(ref attribute.defRenown7);
            OnUpdateDefPost7(attribute.defPostID7, attribute.defPostSide7, attribute.defName7, attribute.defLevel7, attribute.defRenown7);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost8Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID8);
            packetBuff.Read(ref attribute.defPostSide8);
            packetBuff.Read(ref attribute.defName8);
            packetBuff.Read(ref attribute.defLevel8);
            packetBuff.Read(ref attribute.defRenown8);
            OnUpdateDefPost8(attribute.defPostID8, attribute.defPostSide8, attribute.defName8, attribute.defLevel8, attribute.defRenown8);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost9Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID9);
            packetBuff.Read(ref attribute.defPostSide9);
            packetBuff.Read(ref attribute.defName9);
            packetBuff.Read(ref attribute.defLevel9);
            packetBuff.Read(ref attribute.defRenown9);
            OnUpdateDefPost9(attribute.defPostID9, attribute.defPostSide9, attribute.defName9, attribute.defLevel9, attribute.defRenown9);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.defPost10Mask ) )
        {
            packetBuff.Read(ref attribute.defPostID10);
            packetBuff.Read(ref attribute.defPostSide10);
            packetBuff.Read(ref attribute.defName10);
            packetBuff.Read(ref attribute.defLevel10);
            packetBuff.Read(ref attribute.defRenown10);
            OnUpdateDefPost10(attribute.defPostID10, attribute.defPostSide10, attribute.defName10, attribute.defLevel10, attribute.defRenown10);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.warStartTimeMask ) )
        {
            // Read last, after every flagged group before it has been consumed and reported.
            packetBuff.Read(ref attribute.warStartTime);
            OnUpdateWarStartTime(attribute.warStartTime);
        }
    }

    /// <summary>
    /// The order of these fields does not decide the order on the wire; only the read order in
    /// UpdateAttribute does.
    /// </summary>
    struct _fields
    {
        public uint UID;
        public string name;
        public ushort level;
        public uint exp;
        public uint nextLVexp;
        public string info;
        public string announcement;
        public byte battleElement;
        public byte element1;
        public byte element2;
        public byte element3;
        public byte element4;
        public byte element5;
        public uint buffID;
        public uint buffEndTime;
        public uint memberSize;
        public uint memberMaxSize;
        public uint battlePoint;
        public uint nextBPRecover;
        public uint defendGuildUID;
        public string defendGuildName;
        public ushort defendGuildLv;
        /// <summary>
        /// Fields of defence post 1. The same five-field pattern repeats for posts 2 to 10 below.
        /// </summary>
        public uint defPostID1;
        public byte defPostSide1;
        public string defName1;
        public uint defLevel1;
        public uint defRenown1;
        public uint defPostID2;
        public byte defPostSide2;
        public string defName2;
        public uint defLevel2;
        public uint defRenown2;
        public uint defPostID3;
        public byte defPostSide3;
        public string defName3;
        public uint defLevel3;
        public uint defRenown3;
        public uint defPostID4;
        public byte defPostSide4;
        public string defName4;
        public uint defLevel4;
        public uint defRenown4;
        public uint defPostID5;
        public byte defPostSide5;
        public string defName5;
        public uint defLevel5;
        public uint defRenown5;
        public uint defPostID6;
        public byte defPostSide6;
        public string defName6;
        public uint defLevel6;
        public uint defRenown6;
        public uint defPostID7;
        public byte defPostSide7;
        public string defName7;
        public uint defLevel7;
        public uint defRenown7;
        public uint defPostID8;
        public byte defPostSide8;
        public string defName8;
        public uint defLevel8;
        public uint defRenown8;
        public uint defPostID9;
        public byte defPostSide9;
        public string defName9;
        public uint defLevel9;
        public uint defRenown9;
        public uint defPostID10;
        public byte defPostSide10;
        public string defName10;
        public uint defLevel10;
        public uint defRenown10;
        /// <summary>
        /// Seconds since 1970-01-01 UTC, and the only field of group 23.
        /// </summary>
        public uint warStartTime;
    }
}
