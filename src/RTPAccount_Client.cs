/*
 * Keeps the client's copy of one player account and applies partial updates from the network.
 * Process handles two RPC ids. The state update calls ReadMask and then UpdateAttribute, which
 * copies only the flagged field groups into the private attribute struct and calls one OnUpdate
 * hook per group. The add-value result reads a byte and a string and passes them to the abstract
 * CB_AddValueResult. Subclasses must implement that callback and may override any hook. The public
 * properties read and write the same struct and send nothing.
 */
using Dradenia.Network;
using Dradenia.Utils;

public abstract class RTPAccount_Client : NetObject
{

    /// <summary>
    /// Setting classId here links every instance to the account RPC class id before any packet is
    /// processed.
    /// </summary>
    public RTPAccount_Client()
    {
        classId = (ushort)RPC_RTPAccount_Enum.RTPAccount_CLASSID;
    }
    /// <summary>
    /// Each property is a thin view of the matching attribute field. A setter changes only the
    /// local value and calls no OnUpdate hook, so the next state update that flags its group
    /// replaces it.
    /// </summary>
    public uint UID
    {
        get { return attribute.UID; }
        set { attribute.UID = value; }
    }
    public uint fullNameUID
    {
        get { return attribute.fullNameUID; }
        set { attribute.fullNameUID = value; }
    }
    /// <summary>
    /// loginName, password, nickName, guildName and email are string fields of a struct. They are
    /// null until an update that flags their group has been read.
    /// </summary>
    public string loginName
    {
        get { return attribute.loginName; }
        set { attribute.loginName = value; }
    }
    public string password
    {
        get { return attribute.password; }
        set { attribute.password = value; }
    }
    public string nickName
    {
        get { return attribute.nickName; }
        set { attribute.nickName = value; }
    }
    /// <summary>
    /// LV is a ushort, while exp and nextLVexp below are uint, so the reads in UpdateAttribute use
    /// different overloads for them.
    /// </summary>
    public ushort LV
    {
        get { return attribute.LV; }
        set { attribute.LV = value; }
    }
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
    public uint money
    {
        get { return attribute.money; }
        set { attribute.money = value; }
    }
    public uint gMoney
    {
        get { return attribute.gMoney; }
        set { attribute.gMoney = value; }
    }
    public uint actionPointFood
    {
        get { return attribute.actionPointFood; }
        set { attribute.actionPointFood = value; }
    }
    public uint maxActionPointFood
    {
        get { return attribute.maxActionPointFood; }
        set { attribute.maxActionPointFood = value; }
    }
    public uint actionPointCommand
    {
        get { return attribute.actionPointCommand; }
        set { attribute.actionPointCommand = value; }
    }
    public uint maxActionPointCommand
    {
        get { return attribute.maxActionPointCommand; }
        set { attribute.maxActionPointCommand = value; }
    }
    public uint FdPoint
    {
        get { return attribute.FdPoint; }
        set { attribute.FdPoint = value; }
    }
    public uint MaxFdPoint
    {
        get { return attribute.MaxFdPoint; }
        set { attribute.MaxFdPoint = value; }
    }
    public uint renown
    {
        get { return attribute.renown; }
        set { attribute.renown = value; }
    }
    public uint eventRenown
    {
        get { return attribute.eventRenown; }
        set { attribute.eventRenown = value; }
    }
    public uint battleFormation
    {
        get { return attribute.battleFormation; }
        set { attribute.battleFormation = value; }
    }
    public uint headIconID
    {
        get { return attribute.headIconID; }
        set { attribute.headIconID = value; }
    }
    public uint defendHeadIconID
    {
        get { return attribute.defendHeadIconID; }
        set { attribute.defendHeadIconID = value; }
    }
    /// <summary>
    /// facebookID is the only ulong field. Its read uses a different Read overload from the uint
    /// fields around it.
    /// </summary>
    public ulong facebookID
    {
        get { return attribute.facebookID; }
        set { attribute.facebookID = value; }
    }
    public uint StopWarTime
    {
        get { return attribute.StopWarTime; }
        set { attribute.StopWarTime = value; }
    }
    public ushort contestNum
    {
        get { return attribute.contestNum; }
        set { attribute.contestNum = value; }
    }
    /// <summary>
    /// loginBonusCount, lastLoginBonusTime and loginBonusCountAcc share one mask. None of them can
    /// arrive without the other two.
    /// </summary>
    public ushort loginBonusCount
    {
        get { return attribute.loginBonusCount; }
        set { attribute.loginBonusCount = value; }
    }
    public uint lastLoginBonusTime
    {
        get { return attribute.lastLoginBonusTime; }
        set { attribute.lastLoginBonusTime = value; }
    }
    public uint loginBonusCountAcc
    {
        get { return attribute.loginBonusCountAcc; }
        set { attribute.loginBonusCountAcc = value; }
    }
    public uint point
    {
        get { return attribute.point; }
        set { attribute.point = value; }
    }
    public uint gem
    {
        get { return attribute.gem; }
        set { attribute.gem = value; }
    }
    /// <summary>
    /// enableDefendTeam is a byte, not a bool. Nothing here gives meaning to particular values.
    /// </summary>
    public byte enableDefendTeam
    {
        get { return attribute.enableDefendTeam; }
        set { attribute.enableDefendTeam = value; }
    }
    public uint STRStone
    {
        get { return attribute.STRStone; }
        set { attribute.STRStone = value; }
    }
    public uint INTStone
    {
        get { return attribute.INTStone; }
        set { attribute.INTStone = value; }
    }
    public uint ArmsStone
    {
        get { return attribute.ArmsStone; }
        set { attribute.ArmsStone = value; }
    }
    public uint chainPoint
    {
        get { return attribute.chainPoint; }
        set { attribute.chainPoint = value; }
    }
    public uint chainPointTime
    {
        get { return attribute.chainPointTime; }
        set { attribute.chainPointTime = value; }
    }
    public uint updateTime
    {
        get { return attribute.updateTime; }
        set { attribute.updateTime = value; }
    }
    /// <summary>
    /// battleUnitCount is a byte, so it holds at most 255.
    /// </summary>
    public byte battleUnitCount
    {
        get { return attribute.battleUnitCount; }
        set { attribute.battleUnitCount = value; }
    }
    public uint nextFoodRecovery
    {
        get { return attribute.nextFoodRecovery; }
        set { attribute.nextFoodRecovery = value; }
    }
    public uint maxFoodRecovery
    {
        get { return attribute.maxFoodRecovery; }
        set { attribute.maxFoodRecovery = value; }
    }
    public uint nextCommandRecovery
    {
        get { return attribute.nextCommandRecovery; }
        set { attribute.nextCommandRecovery = value; }
    }
    public uint maxCommandRecovery
    {
        get { return attribute.maxCommandRecovery; }
        set { attribute.maxCommandRecovery = value; }
    }
    public uint speedupFood
    {
        get { return attribute.speedupFood; }
        set { attribute.speedupFood = value; }
    }
    public uint speedupCommand
    {
        get { return attribute.speedupCommand; }
        set { attribute.speedupCommand = value; }
    }
    public ushort max_CardPartner
    {
        get { return attribute.max_CardPartner; }
        set { attribute.max_CardPartner = value; }
    }
    public ushort max_CardItem
    {
        get { return attribute.max_CardItem; }
        set { attribute.max_CardItem = value; }
    }
    public uint guildUID
    {
        get { return attribute.guildUID; }
        set { attribute.guildUID = value; }
    }
    public string guildName
    {
        get { return attribute.guildName; }
        set { attribute.guildName = value; }
    }
    /// <summary>
    /// acctType is a byte whose values get no meaning in this class.
    /// </summary>
    public byte acctType
    {
        get { return attribute.acctType; }
        set { attribute.acctType = value; }
    }
    public string email
    {
        get { return attribute.email; }
        set { attribute.email = value; }
    }
    public uint countryWarCoolDownTime
    {
        get { return attribute.countryWarCoolDownTime; }
        set { attribute.countryWarCoolDownTime = value; }
    }
    public uint nextGuildTaskAvailableTime
    {
        get { return attribute.nextGuildTaskAvailableTime; }
        set { attribute.nextGuildTaskAvailableTime = value; }
    }
    public uint cMoney
    {
        get { return attribute.cMoney; }
        set { attribute.cMoney = value; }
    }

    /// <summary>
    /// Held by value. Every property and every read in UpdateAttribute works on this single
    /// instance.
    /// </summary>
    private _fields attribute;

    /// <summary>
    /// Stores one fixed number per RPC id in the shared global map: two local ids and the remote
    /// add-value id. The numbers are opaque constants, and the method always returns 0.
    /// </summary>
    public static int _AddRpcEnum()
    {
        Main.gGlobal.gSecretMap[(ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE] = 274874576;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPAccount_Enum.RPC_RTPAccount_CB_AddValueResult] = 784872855;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPAccount_Remote_Enum.RPC_TPAccount_AddValueResult] = 2012561101;
        return 0;
    }


    /// <summary>
    /// Each value names one group of fields that travel together and is passed to
    /// m_updateMask.IsUpdated. Some groups carry two or three fields. For example,
    /// ActionPointFoodMask covers the current and maximum food points, and loginBonusMask covers
    /// three login-bonus values.
    /// </summary>
    private enum UpdateMask : ushort
    {
        idMask = 1,
        loginMask = 2,
        infoMask = 3,
        LVMask = 4,
        expMask = 5,
        nextLVexpMask = 6,
        MoneyMask = 7,
        GMoneyMask = 8,
        ActionPointFoodMask = 9,
        ActionPointCommandMask = 10,
        FdPointMask = 11,
        RenownMask = 12,
        BattleFormationMask = 13,
        HeadIconIDMask = 14,
        DefendHeadIconIDMask = 15,
        FacebookIDMask = 16,
        StopWarTimeMask = 17,
        ContestNumMask = 18,
        loginBonusMask = 19,
        PointMask = 20,
        GemMask = 21,
        EnableDefendTeamMask = 22,
        STRStoneMask = 23,
        INTStoneMask = 24,
        ArmsStoneMask = 25,
        ChainPointMask = 26,
        UpdateTimeMask = 27,
        battleUnitCountMask = 28,
        NextFoodRecoveryTimeMask = 29,
        NextCommandRecoveryTimeMask = 30,
        RecoverySpeedupMask = 31,
        maxCardMask = 32,
        guildInfoMask = 33,
        acctTypeMask = 34,
        emailMask = 35,
        countryWarCoolDownTimeMask = 36,
        nextGuildTaskAvailableTimeMask = 37,
        CMoneyMask = 38,
    }
    /// <summary>
    /// Unknown ids reach default and are ignored without reading the buffer.
    /// </summary>
    public override void Process(ushort rpcID, PacketBuff packetBuff)
    {
        switch ((RPC_RTPAccount_Enum)rpcID)
        {
            case RPC_RTPAccount_Enum.RPC_RTPAccount_UP_STATE:
                // ReadMask runs first on the same buffer, so whatever it consumes comes before the
                // field values that UpdateAttribute reads.
                ReadMask(packetBuff);
                UpdateAttribute(packetBuff);
                break;
			case RPC_RTPAccount_Enum.RPC_RTPAccount_CB_AddValueResult:
				// The result byte is read before the string, and swapping these reads would
				// misread both. The locals get initial values because C# requires ref arguments to
				// be definitely assigned.
				byte receiptResult = 0;
				packetBuff.Read(ref receiptResult);
				string receiptURL = string.Empty;
				packetBuff.Read(ref receiptURL);
				// The string read second is passed as receiptKey. CB_AddValueResult is abstract,
				// so each concrete subclass decides what the result byte means.
				CB_AddValueResult(receiptResult, receiptURL);
				break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hooks are empty by default and run from UpdateAttribute after their fields are stored. An
    /// override can read either its arguments or the properties and see the same new values.
    /// </summary>
    public virtual void OnUpdateId(uint UID, uint fullNameUID) {}
    public virtual void OnUpdateLogin(string loginName, string password) {}
    public virtual void OnUpdateInfo(string nickName) {}
    public virtual void OnUpdateLV(ushort LV) {}
    public virtual void OnUpdateExp(uint exp) {}
    public virtual void OnUpdateNextLVexp(uint nextLVexp) {}
    public virtual void OnUpdateMoney(uint money) {}
    public virtual void OnUpdateGMoney(uint gMoney) {}
    /// <summary>
    /// Paired hooks receive the current value first and the maximum second, the same order as the
    /// two reads.
    /// </summary>
    public virtual void OnUpdateActionPointFood(uint actionPointFood, uint maxActionPointFood) {}
    public virtual void OnUpdateActionPointCommand(uint actionPointCommand, uint maxActionPointCommand) {}
    public virtual void OnUpdateFdPoint(uint FdPoint, uint MaxFdPoint) {}
    public virtual void OnUpdateRenown(uint renown, uint eventRenown) {}
    public virtual void OnUpdateBattleFormation(uint battleFormation) {}
    public virtual void OnUpdateHeadIconID(uint headIconID) {}
    public virtual void OnUpdateDefendHeadIconID(uint defendHeadIconID) {}
    public virtual void OnUpdateFacebookID(ulong facebookID) {}
    public virtual void OnUpdateStopWarTime(uint StopWarTime) {}
    public virtual void OnUpdateContestNum(ushort contestNum) {}
    /// <summary>
    /// Receives all three login-bonus values at once, because one mask covers the whole group.
    /// </summary>
    public virtual void OnUpdateLoginBonus(ushort loginBonusCount, uint lastLoginBonusTime, uint loginBonusCountAcc) {}
    public virtual void OnUpdatePoint(uint point) {}
    public virtual void OnUpdateGem(uint gem) {}
    public virtual void OnUpdateEnableDefendTeam(byte enableDefendTeam) {}
    public virtual void OnUpdateSTRStone(uint STRStone) {}
    public virtual void OnUpdateINTStone(uint INTStone) {}
    public virtual void OnUpdateArmsStone(uint ArmsStone) {}
    public virtual void OnUpdateChainPoint(uint chainPoint, uint chainPointTime) {}
    public virtual void OnUpdateUpdateTime(uint updateTime) {}
    public virtual void OnUpdateBattleUnitCount(byte battleUnitCount) {}
    public virtual void OnUpdateNextFoodRecoveryTime(uint nextFoodRecovery, uint maxFoodRecovery) {}
    public virtual void OnUpdateNextCommandRecoveryTime(uint nextCommandRecovery, uint maxCommandRecovery) {}
    public virtual void OnUpdateRecoverySpeedup(uint speedupFood, uint speedupCommand) {}
    public virtual void OnUpdateMaxCard(ushort max_CardPartner, ushort max_CardItem) {}
    public virtual void OnUpdateGuildInfo(uint guildUID, string guildName) {}
    public virtual void OnUpdateAcctType(byte acctType) {}
    public virtual void OnUpdateEmail(string email) {}
    public virtual void OnUpdateCountryWarCoolDownTime(uint countryWarCoolDownTime) {}
    public virtual void OnUpdateNextGuildTaskAvailableTime(uint nextGuildTaskAvailableTime) {}
    public virtual void OnUpdateCMoney(uint cMoney) {}

	/// <summary>
	/// Each concrete subclass must implement this. Process calls it once for each add-value result
	/// packet.
	/// </summary>
	public abstract void CB_AddValueResult(byte result, string receiptKey);

    /// <summary>
    /// Checks groups 1 to 38 in ascending order and reads only the flagged ones. The packet must
    /// hold the flagged groups' values in exactly this order and with these field types, because a
    /// skipped or extra read shifts every later field. For example, if only MoneyMask and GemMask
    /// are flagged, it reads money and then gem, calls OnUpdateMoney and then OnUpdateGem, and
    /// every other field keeps its old value.
    /// </summary>
    public override void UpdateAttribute(PacketBuff packetBuff )
    {
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.idMask ) )
        {
            packetBuff.Read(ref attribute.UID);
            packetBuff.Read(ref attribute.fullNameUID);
            OnUpdateId(attribute.UID, attribute.fullNameUID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.loginMask ) )
        {
            // loginName and password share loginMask, so one cannot be read without the other.
            packetBuff.Read(ref attribute.loginName);
            packetBuff.Read(ref attribute.password);
            OnUpdateLogin(attribute.loginName, attribute.password);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.infoMask ) )
        {
            packetBuff.Read(ref attribute.nickName);
            OnUpdateInfo(attribute.nickName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.LVMask ) )
        {
            packetBuff.Read(ref attribute.LV);
            // LV is read as a ushort, while the next two groups are read as uint.
            OnUpdateLV(attribute.LV);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.expMask ) )
        {
            packetBuff.Read(ref attribute.exp);
            OnUpdateExp(attribute.exp);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.nextLVexpMask ) )
        {
            packetBuff.Read(ref attribute.nextLVexp);
            OnUpdateNextLVexp(attribute.nextLVexp);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.MoneyMask ) )
        {
            packetBuff.Read(ref attribute.money);
            OnUpdateMoney(attribute.money);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.GMoneyMask ) )
        {
            packetBuff.Read(ref attribute.gMoney);
            OnUpdateGMoney(attribute.gMoney);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ActionPointFoodMask ) )
        {
            // The current value is read before its maximum, matching the hook's argument order.
            packetBuff.Read(ref attribute.actionPointFood);
            packetBuff.Read(ref attribute.maxActionPointFood);
            OnUpdateActionPointFood(attribute.actionPointFood, attribute.maxActionPointFood);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ActionPointCommandMask ) )
        {
            packetBuff.Read(ref attribute.actionPointCommand);
            packetBuff.Read(ref attribute.maxActionPointCommand);
            OnUpdateActionPointCommand(attribute.actionPointCommand, attribute.maxActionPointCommand);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.FdPointMask ) )
        {
            packetBuff.Read(ref attribute.FdPoint);
            packetBuff.Read(ref attribute.MaxFdPoint);
            OnUpdateFdPoint(attribute.FdPoint, attribute.MaxFdPoint);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.RenownMask ) )
        {
            packetBuff.Read(ref attribute.renown);
            packetBuff.Read(ref attribute.eventRenown);
            OnUpdateRenown(attribute.renown, attribute.eventRenown);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.BattleFormationMask ) )
        {
            packetBuff.Read(ref attribute.battleFormation);
            OnUpdateBattleFormation(attribute.battleFormation);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.HeadIconIDMask ) )
        {
            packetBuff.Read(ref attribute.headIconID);
            OnUpdateHeadIconID(attribute.headIconID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.DefendHeadIconIDMask ) )
        {
            packetBuff.Read(ref attribute.defendHeadIconID);
            OnUpdateDefendHeadIconID(attribute.defendHeadIconID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.FacebookIDMask ) )
        {
            // Uses the ulong overload, unlike the uint reads around it.
            packetBuff.Read(ref attribute.facebookID);
            OnUpdateFacebookID(attribute.facebookID);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.StopWarTimeMask ) )
        {
            packetBuff.Read(ref attribute.StopWarTime);
            OnUpdateStopWarTime(attribute.StopWarTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ContestNumMask ) )
        {
            packetBuff.Read(ref attribute.contestNum);
            OnUpdateContestNum(attribute.contestNum);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.loginBonusMask ) )
        {
            // Three reads under one mask, in this order: a ushort count, then two uint values.
            packetBuff.Read(ref attribute.loginBonusCount);
            packetBuff.Read(ref attribute.lastLoginBonusTime);
            packetBuff.Read(ref attribute.loginBonusCountAcc);
            OnUpdateLoginBonus(attribute.loginBonusCount, attribute.lastLoginBonusTime, attribute.loginBonusCountAcc);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.PointMask ) )
        {
            packetBuff.Read(ref attribute.point);
            OnUpdatePoint(attribute.point);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.GemMask ) )
        {
            packetBuff.Read(ref attribute.gem);
            OnUpdateGem(attribute.gem);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.EnableDefendTeamMask ) )
        {
            packetBuff.Read(ref attribute.enableDefendTeam);
            OnUpdateEnableDefendTeam(attribute.enableDefendTeam);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.STRStoneMask ) )
        {
            packetBuff.Read(ref attribute.STRStone);
            OnUpdateSTRStone(attribute.STRStone);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.INTStoneMask ) )
        {
            packetBuff.Read(ref attribute.INTStone);
            OnUpdateINTStone(attribute.INTStone);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ArmsStoneMask ) )
        {
            packetBuff.Read(ref attribute.ArmsStone);
            OnUpdateArmsStone(attribute.ArmsStone);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.ChainPointMask ) )
        {
            // chainPoint and chainPointTime are always replaced together.
            packetBuff.Read(ref attribute.chainPoint);
            packetBuff.Read(ref attribute.chainPointTime);
            OnUpdateChainPoint(attribute.chainPoint, attribute.chainPointTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.UpdateTimeMask ) )
        {
            packetBuff.Read(ref attribute.updateTime);
            OnUpdateUpdateTime(attribute.updateTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.battleUnitCountMask ) )
        {
            packetBuff.Read(ref attribute.battleUnitCount);
            OnUpdateBattleUnitCount(attribute.battleUnitCount);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.NextFoodRecoveryTimeMask ) )
        {
            // Food recovery and command recovery have separate masks, 29 and 30. Both speedup
            // values share mask 31, so a speedup change alone calls only OnUpdateRecoverySpeedup.
            packetBuff.Read(ref attribute.nextFoodRecovery);
            packetBuff.Read(ref attribute.maxFoodRecovery);
            OnUpdateNextFoodRecoveryTime(attribute.nextFoodRecovery, attribute.maxFoodRecovery);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.NextCommandRecoveryTimeMask ) )
        {
            packetBuff.Read(ref attribute.nextCommandRecovery);
            packetBuff.Read(ref attribute.maxCommandRecovery);
            OnUpdateNextCommandRecoveryTime(attribute.nextCommandRecovery, attribute.maxCommandRecovery);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.RecoverySpeedupMask ) )
        {
            packetBuff.Read(ref attribute.speedupFood);
            packetBuff.Read(ref attribute.speedupCommand);
            OnUpdateRecoverySpeedup(attribute.speedupFood, attribute.speedupCommand);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.maxCardMask ) )
        {
            // Both card limits are ushort, so each holds at most 65535.
            packetBuff.Read(ref attribute.max_CardPartner);
            packetBuff.Read(ref attribute.max_CardItem);
            OnUpdateMaxCard(attribute.max_CardPartner, attribute.max_CardItem);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.guildInfoMask ) )
        {
            // The guild id and name share guildInfoMask, so a guild update always replaces both.
            packetBuff.Read(ref attribute.guildUID);
            packetBuff.Read(ref attribute.guildName);
            OnUpdateGuildInfo(attribute.guildUID, attribute.guildName);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.acctTypeMask ) )
        {
            packetBuff.Read(ref attribute.acctType);
            OnUpdateAcctType(attribute.acctType);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.emailMask ) )
        {
            packetBuff.Read(ref attribute.email);
            OnUpdateEmail(attribute.email);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.countryWarCoolDownTimeMask ) )
        {
            packetBuff.Read(ref attribute.countryWarCoolDownTime);
            OnUpdateCountryWarCoolDownTime(attribute.countryWarCoolDownTime);
        }
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.nextGuildTaskAvailableTimeMask ) )
        {
            packetBuff.Read(ref attribute.nextGuildTaskAvailableTime);
            OnUpdateNextGuildTaskAvailableTime(attribute.nextGuildTaskAvailableTime);
        }
        // CMoneyMask, 38, is the last group checked. A group read after it leaves every earlier
        // read in place, while one inserted earlier shifts all reads after it.
        if( m_updateMask.IsUpdated( (ushort)UpdateMask.CMoneyMask ) )
        {
            packetBuff.Read(ref attribute.cMoney);
            OnUpdateCMoney(attribute.cMoney);
        }
    }

    /// <summary>
    /// A plain value struct behind every property. Numeric fields start at 0 and strings at null
    /// until their group is first read.
    /// </summary>
    struct _fields
    {
        public uint UID;
        public uint fullNameUID;
        public string loginName;
        public string password;
        public string nickName;
        public ushort LV;
        public uint exp;
        public uint nextLVexp;
        public uint money;
        public uint gMoney;
        public uint actionPointFood;
        public uint maxActionPointFood;
        public uint actionPointCommand;
        public uint maxActionPointCommand;
        public uint FdPoint;
        public uint MaxFdPoint;
        public uint renown;
        public uint eventRenown;
        public uint battleFormation;
        public uint headIconID;
        public uint defendHeadIconID;
        public ulong facebookID;
        public uint StopWarTime;
        public ushort contestNum;
        public ushort loginBonusCount;
        public uint lastLoginBonusTime;
        public uint loginBonusCountAcc;
        public uint point;
        public uint gem;
        public byte enableDefendTeam;
        public uint STRStone;
        public uint INTStone;
        public uint ArmsStone;
        public uint chainPoint;
        public uint chainPointTime;
        public uint updateTime;
        public byte battleUnitCount;
        public uint nextFoodRecovery;
        public uint maxFoodRecovery;
        public uint nextCommandRecovery;
        public uint maxCommandRecovery;
        public uint speedupFood;
        public uint speedupCommand;
        public ushort max_CardPartner;
        public ushort max_CardItem;
        public uint guildUID;
        public string guildName;
        public byte acctType;
        public string email;
        public uint countryWarCoolDownTime;
        public uint nextGuildTaskAvailableTime;
        public uint cMoney;
    }
}
