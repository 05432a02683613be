/*
 * Receives state updates for six country-war object types from network packets: a city's status, a
 * city's battle scores, a random-enemy record, a random enemy, a rank entry, and a guild's reserve
 * and supply in a city. Each abstract class sets its classId in its constructor, keeps its values
 * in one private _fields struct and exposes them through plain get/set properties. When Process
 * gets the class's UP_STATE rpc, it calls ReadMask and then UpdateAttribute. UpdateAttribute reads
 * only the flagged fields from the packet, in a fixed order, and calls a matching empty virtual
 * OnUpdate hook after each read, so subclasses react by overriding hooks. _AddRpcEnum stores one
 * value for each of the class's UP_STATE and DOWN_STATE ids in the shared Main.gGlobal.gSecretMap.
 */
using UnityEngine;
using Dradenia.Network;
using RPGNetwork.Pt;

/// <summary>
/// Holds one city's status: owning guild, weather, main-city flag, up to seven defender ids, enemy
/// and supply flags, occupy time and names. It has nineteen fields, each with its own mask number
/// and its own hook.
/// </summary>
public abstract class RTPCountryWarCityStatus_Client : NetObject
{
	/// <summary>
	/// Sets classId to this class's id from its rpc enum; that is the only setup the constructor
	/// does.
	/// </summary>
	public RTPCountryWarCityStatus_Client()
	{
		classId = (ushort)RPC_RTPCountryWarCityStatus_Enum.RTPCountryWarCityStatus_CLASSID;
	}

	/// <summary>
	/// Each property below only reads or writes the matching slot of attribute. A set changes the
	/// local value and calls no OnUpdate hook. A later UP_STATE packet that flags the same field
	/// overwrites whatever was set.
	/// </summary>
	public uint cityId
	{
		get
		{
			return attribute.cityId;
		}

		set
		{
			attribute.cityId = value;
		}
	}

	public uint guildId
	{
		get
		{
			return attribute.guildId;
		}

		set
		{
			attribute.guildId = value;
		}
	}

	public uint weatherId
	{
		get
		{
			return attribute.weatherId;
		}

		set
		{
			attribute.weatherId = value;
		}
	}

	public bool isMainCity
	{
		get
		{
			return attribute.isMainCity;
		}

		set
		{
			attribute.isMainCity = value;
		}
	}

	public uint defendMemberId1
	{
		get
		{
			return attribute.defendMemberId1;
		}

		set
		{
			attribute.defendMemberId1 = value;
		}
	}

	public bool isDefendSideEnemyAppear
	{
		get
		{
			return attribute.isDefendSideEnemyAppear;
		}

		set
		{
			attribute.isDefendSideEnemyAppear = value;
		}
	}

	public bool isAttackSideEnemyAppear
	{
		get
		{
			return attribute.isAttackSideEnemyAppear;
		}

		set
		{
			attribute.isAttackSideEnemyAppear = value;
		}
	}

	public bool isSupplyRouteBreak
	{
		get
		{
			return attribute.isSupplyRouteBreak;
		}

		set
		{
			attribute.isSupplyRouteBreak = value;
		}
	}

	public uint defendMemberId2
	{
		get
		{
			return attribute.defendMemberId2;
		}

		set
		{
			attribute.defendMemberId2 = value;
		}
	}

	public uint defendMemberId3
	{
		get
		{
			return attribute.defendMemberId3;
		}

		set
		{
			attribute.defendMemberId3 = value;
		}
	}

	public uint defendMemberId4
	{
		get
		{
			return attribute.defendMemberId4;
		}

		set
		{
			attribute.defendMemberId4 = value;
		}
	}

	public uint defendMemberId5
	{
		get
		{
			return attribute.defendMemberId5;
		}

		set
		{
			attribute.defendMemberId5 = value;
		}
	}

	public uint defendMemberId6
	{
		get
		{
			return attribute.defendMemberId6;
		}

		set
		{
			attribute.defendMemberId6 = value;
		}
	}

	public uint defendMemberId7
	{
		get
		{
			return attribute.defendMemberId7;
		}

		set
		{
			attribute.defendMemberId7 = value;
		}
	}

	public uint maxGuardMember
	{
		get
		{
			return attribute.maxGuardMember;
		}

		set
		{
			attribute.maxGuardMember = value;
		}
	}

	public uint startOccupyTime
	{
		get
		{
			return attribute.startOccupyTime;
		}

		set
		{
			attribute.startOccupyTime = value;
		}
	}

	public string guildName
	{
		get
		{
			return attribute.guildName;
		}

		set
		{
			attribute.guildName = value;
		}
	}

	public string guardMember1Name
	{
		get
		{
			return attribute.guardMember1Name;
		}

		set
		{
			attribute.guardMember1Name = value;
		}
	}
	public uint battleEffectPercentage
	{
		get
		{
			return attribute.battleEffectPercentage;
		}

		set
		{
			attribute.battleEffectPercentage = value;
		}
	}
	/// <summary>
	/// Writes one entry keyed by UP_STATE and one keyed by DOWN_STATE into the shared gSecretMap,
	/// replacing any earlier entries at those keys. It always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCityStatus_Enum.RPC_RTPCountryWarCityStatus_UP_STATE] = 1312566271;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCityStatus_Enum.RPC_RTPCountryWarCityStatus_DOWN_STATE] = 597173863;
		return 0;
	}

	/// <summary>
	/// Only UP_STATE is acted on. Any other rpc id, DOWN_STATE included, matches no case, so
	/// nothing is read from packetBuff and no hook runs.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarCityStatus_Enum) rpcID)
		{
		case RPC_RTPCountryWarCityStatus_Enum.RPC_RTPCountryWarCityStatus_UP_STATE:
			// ReadMask gets the same buffer and runs before UpdateAttribute, which decides what to
			// read by testing m_updateMask. These two calls must stay in this order.
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// These hooks are empty, so overriding is optional. UpdateAttribute calls each one right after
	/// storing its field, so the argument always equals the property's current value.
	/// </summary>
	public virtual void OnUpdateCityId(uint cityId)
	{
	}
	
	public virtual void OnUpdateGuildId(uint guildId)
	{
	}
	
	public virtual void OnUpdateWeatherId(uint weatherId)
	{
	}
	
	public virtual void OnUpdateIsMainCity(bool isMainCity)
	{
	}
	
	public virtual void OnUpdateDefendMemberId1(uint defendMemberId1)
	{
	}
	
	public virtual void OnUpdateIsDefendSideEnemyAppear(bool isDefendSideEnemyAppear)
	{
	}
	
	public virtual void OnUpdateIsAttackSideEnemyAppear(bool isAttackSideEnemyAppear)
	{
	}
	
	public virtual void OnUpdateIsSupplyRouteBreak(bool isSupplyRouteBreak)
	{
	}
	
	public virtual void OnUpdateDefendMemberId2(uint defendMemberId2)
	{
	}
	
	public virtual void OnUpdateDefendMemberId3(uint defendMemberId3)
	{
	}
	
	public virtual void OnUpdateDefendMemberId4(uint defendMemberId4)
	{
	}
	
	public virtual void OnUpdateDefendMemberId5(uint defendMemberId5)
	{
	}
	
	public virtual void OnUpdateDefendMemberId6(uint defendMemberId6)
	{
	}
	
	public virtual void OnUpdateDefendMemberId7(uint defendMemberId7)
	{
	}
	
	public virtual void OnUpdateMaxGuardMember(uint maxGuardMember)
	{
	}
	
	public virtual void OnUpdateStartOccupyTime(uint startOccupyTime)
	{
	}
	
	public virtual void OnUpdateGuildName(string guildName)
	{
	}
	
	public virtual void OnUpdateGuardMember1Name(string guardMember1Name)
	{
	}


	public virtual void OnUpdateBattleEffectPercentage(uint battleEffectPercentage)
	{
	}

	/// <summary>
	/// Tests the mask numbers 1 to 19 in order and reads a value only for flagged ones, calling
	/// Read one after another on the same buffer. That order has to match the order the sender
	/// wrote the values, or each later read takes the wrong data. Example: with only weatherIdMask
	/// (3) and guildNameMask (17) flagged, it reads a uint into weatherId and calls
	/// OnUpdateWeatherId, then reads a string into guildName and calls OnUpdateGuildName. The other
	/// seventeen fields keep their old values.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.cityIdMask))
		{
			// Each hook runs before the later fields are read. A hook that looks at other
			// properties therefore sees this packet's values only for fields earlier in this
			// order, and older values for the rest.
			packetBuff.Read(ref attribute.cityId);
			OnUpdateCityId(attribute.cityId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guildIdMask))
		{
			packetBuff.Read(ref attribute.guildId);
			OnUpdateGuildId(attribute.guildId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.weatherIdMask))
		{
			packetBuff.Read(ref attribute.weatherId);
			OnUpdateWeatherId(attribute.weatherId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.isMainCityMask))
		{
			// The Read overload is chosen from the type of the ref argument. So isMainCity is read
			// as a bool, and changing its type changes what is taken from the buffer.
			packetBuff.Read(ref attribute.isMainCity);
			OnUpdateIsMainCity(attribute.isMainCity);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId1Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId1);
			OnUpdateDefendMemberId1(attribute.defendMemberId1);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.isDefendSideEnemyAppearMask))
		{
			packetBuff.Read(ref attribute.isDefendSideEnemyAppear);
			OnUpdateIsDefendSideEnemyAppear(attribute.isDefendSideEnemyAppear);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.isAttackSideEnemyAppearMask))
		{
			packetBuff.Read(ref attribute.isAttackSideEnemyAppear);
			OnUpdateIsAttackSideEnemyAppear(attribute.isAttackSideEnemyAppear);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.isSupplyRouteBreakMask))
		{
			packetBuff.Read(ref attribute.isSupplyRouteBreak);
			OnUpdateIsSupplyRouteBreak(attribute.isSupplyRouteBreak);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId2Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId2);
			OnUpdateDefendMemberId2(attribute.defendMemberId2);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId3Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId3);
			OnUpdateDefendMemberId3(attribute.defendMemberId3);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId4Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId4);
			OnUpdateDefendMemberId4(attribute.defendMemberId4);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId5Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId5);
			OnUpdateDefendMemberId5(attribute.defendMemberId5);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId6Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId6);
			OnUpdateDefendMemberId6(attribute.defendMemberId6);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendMemberId7Mask))
		{
			packetBuff.Read(ref attribute.defendMemberId7);
			OnUpdateDefendMemberId7(attribute.defendMemberId7);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.maxGuardMemberMask))
		{
			packetBuff.Read(ref attribute.maxGuardMember);
			OnUpdateMaxGuardMember(attribute.maxGuardMember);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.startOccupyTimeMask))
		{
			packetBuff.Read(ref attribute.startOccupyTime);
			OnUpdateStartOccupyTime(attribute.startOccupyTime);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guildNameMask))
		{
			// Strings use the same sequential Read; guildName and guardMember1Name are read after
			// all the numeric fields before them in the order.
			packetBuff.Read(ref attribute.guildName);
			OnUpdateGuildName(attribute.guildName);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guardMember1NameMask))
		{
			packetBuff.Read(ref attribute.guardMember1Name);
			OnUpdateGuardMember1Name(attribute.guardMember1Name);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.battleEffectPercentageMask))
		{
			packetBuff.Read(ref attribute.battleEffectPercentage);
			OnUpdateBattleEffectPercentage(attribute.battleEffectPercentage);
		}
	}
	/// <summary>
	/// Numbers passed to IsUpdated, 1 to 19, in the same order UpdateAttribute tests them. A new
	/// field needs the next number and a new branch at the same position in UpdateAttribute,
	/// matching where the sender writes it.
	/// </summary>
	private enum UpdateMask : ushort
	{
	cityIdMask = 1,
		guildIdMask = 2,
		weatherIdMask = 3,
		isMainCityMask = 4,
		defendMemberId1Mask = 5,
		isDefendSideEnemyAppearMask = 6,
		isAttackSideEnemyAppearMask = 7,
		isSupplyRouteBreakMask = 8,
		defendMemberId2Mask = 9,
		defendMemberId3Mask = 10,
		defendMemberId4Mask = 11,
		defendMemberId5Mask = 12,
		defendMemberId6Mask = 13,
		defendMemberId7Mask = 14,
		maxGuardMemberMask = 15,
		startOccupyTimeMask = 16,
		guildNameMask = 17,
		guardMember1NameMask = 18,
		battleEffectPercentageMask = 19,

		}
	/// <summary>
	/// Backing storage for every property. It is a struct held in a field, so both attribute.x =
	/// value and packetBuff.Read(ref attribute.x) change the stored values in place, not a copy.
	/// </summary>
	private struct _fields
	{
		public uint cityId;//当前所在城市

		public uint guildId;//所属帮派id

		public uint weatherId;//天气id

		public bool isMainCity;//是否为主城

		public uint defendMemberId1;//守卫玩家1的id

		public bool isDefendSideEnemyAppear;//我方城市是否有兵临城下

		public bool isAttackSideEnemyAppear;//敌方城市是否有兵临城下

		public bool isSupplyRouteBreak;//补给线中断了嘛

		public uint defendMemberId2;//守卫玩家2的id

		public uint defendMemberId3;//守卫玩家3的id

		public uint defendMemberId4;//守卫玩家4的id

		public uint defendMemberId5;//守卫玩家5的id

		public uint defendMemberId6;//守卫玩家6的id

		public uint defendMemberId7;//守卫玩家7的id

		public uint maxGuardMember;//最大同时守卫者

		public uint startOccupyTime;//开始占领的时间

		public string guildName;//所属帮派名称

		public string guardMember1Name;//守卫玩家1的名字

		public uint battleEffectPercentage;//当前战力影响效果

		}
	/// <summary>
	/// Starts as the default struct, with every number 0, every bool false and both strings null,
	/// until a setter or a flagged packet field fills a slot.
	/// </summary>
	private _fields attribute;
}
/// <summary>
/// Holds one city's battle state: attack and defend scores, passing scores, the next available and
/// close times, and the winning side. It follows the same pattern as the status class, with eight
/// fields numbered 1 to 8 and one hook per field.
/// </summary>
public abstract class RTPCountryWarCity_Client : NetObject
{
	/// <summary>
	/// Sets classId from this class's own rpc enum, so it differs from the status class's id.
	/// </summary>
	public RTPCountryWarCity_Client()
	{
		classId = (ushort)RPC_RTPCountryWarCity_Enum.RTPCountryWarCity_CLASSID;
	}

	/// <summary>
	/// Each property only reads or writes its slot in attribute and fires no hook.
	/// </summary>
	public uint cityId
	{
		get
		{
			return attribute.cityId;
		}

		set
		{
			attribute.cityId = value;
		}
	}

	public uint attackSideScore
	{
		get
		{
			return attribute.attackSideScore;
		}

		set
		{
			attribute.attackSideScore = value;
		}
	}

	public uint defendSideScore
	{
		get
		{
			return attribute.defendSideScore;
		}

		set
		{
			attribute.defendSideScore = value;
		}
	}

	public uint attackSidePassingScore
	{
		get
		{
			return attribute.attackSidePassingScore;
		}

		set
		{
			attribute.attackSidePassingScore = value;
		}
	}

	public uint defendSidePassingScore
	{
		get
		{
			return attribute.defendSidePassingScore;
		}

		set
		{
			attribute.defendSidePassingScore = value;
		}
	}

	public uint nextAvailableTime
	{
		get
		{
			return attribute.nextAvailableTime;
		}

		set
		{
			attribute.nextAvailableTime = value;
		}
	}

	/// <summary>
	/// winSide is a raw byte; nothing in this class gives its values a meaning.
	/// </summary>
	public byte winSide
	{
		get
		{
			return attribute.winSide;
		}

		set
		{
			attribute.winSide = value;
		}
	}

	public uint nextCloseTime
	{
		get
		{
			return attribute.nextCloseTime;
		}

		set
		{
			attribute.nextCloseTime = value;
		}
	}
	/// <summary>
	/// Same registration as the status class, keyed by this class's UP_STATE and DOWN_STATE ids;
	/// always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCity_Enum.RPC_RTPCountryWarCity_UP_STATE] = 671183815;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarCity_Enum.RPC_RTPCountryWarCity_DOWN_STATE] = 416838299;
		return 0;
	}

	/// <summary>
	/// As in the other classes, only UP_STATE is handled, and the mask must be read before the
	/// attributes.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarCity_Enum) rpcID)
		{
		case RPC_RTPCountryWarCity_Enum.RPC_RTPCountryWarCity_UP_STATE:
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// Empty hooks, each called by UpdateAttribute just after its field is stored.
	/// </summary>
	public virtual void OnUpdateCityId(uint cityId)
	{
	}
	
	public virtual void OnUpdateAttackSideScore(uint attackSideScore)
	{
	}
	
	public virtual void OnUpdateDefendSideScore(uint defendSideScore)
	{
	}
	
	public virtual void OnUpdateAttackSidePassingScore(uint attackSidePassingScore)
	{
	}
	
	public virtual void OnUpdateDefendSidePassingScore(uint defendSidePassingScore)
	{
	}
	
	public virtual void OnUpdateNextAvailableTime(uint nextAvailableTime)
	{
	}
	
	public virtual void OnUpdateWinSide(byte winSide)
	{
	}
	
	public virtual void OnUpdateNextCloseTime(uint nextCloseTime)
	{
	}

	/// <summary>
	/// Reads the flagged fields in mask order 1 to 8. Example: with only attackSideScoreMask (2)
	/// and defendSideScoreMask (3) flagged, it reads attackSideScore, calls its hook, then reads
	/// defendSideScore and calls its hook. OnUpdateAttackSideScore therefore still sees the
	/// previous defendSideScore.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.cityIdMask))
		{
			packetBuff.Read(ref attribute.cityId);
			OnUpdateCityId(attribute.cityId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.attackSideScoreMask))
		{
			packetBuff.Read(ref attribute.attackSideScore);
			OnUpdateAttackSideScore(attribute.attackSideScore);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendSideScoreMask))
		{
			packetBuff.Read(ref attribute.defendSideScore);
			OnUpdateDefendSideScore(attribute.defendSideScore);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.attackSidePassingScoreMask))
		{
			packetBuff.Read(ref attribute.attackSidePassingScore);
			OnUpdateAttackSidePassingScore(attribute.attackSidePassingScore);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.defendSidePassingScoreMask))
		{
			packetBuff.Read(ref attribute.defendSidePassingScore);
			OnUpdateDefendSidePassingScore(attribute.defendSidePassingScore);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.nextAvailableTimeMask))
		{
			packetBuff.Read(ref attribute.nextAvailableTime);
			OnUpdateNextAvailableTime(attribute.nextAvailableTime);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.winSideMask))
		{
			// winSide is read with the byte overload of Read, unlike the uint fields around it.
			// Its width and the sender's layout have to change together.
			packetBuff.Read(ref attribute.winSide);
			OnUpdateWinSide(attribute.winSide);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.nextCloseTimeMask))
		{
			packetBuff.Read(ref attribute.nextCloseTime);
			OnUpdateNextCloseTime(attribute.nextCloseTime);
		}
	}
	/// <summary>
	/// Numbers 1 to 8, tested in this order by UpdateAttribute. One number maps to one field here.
	/// </summary>
	private enum UpdateMask : ushort
	{
	cityIdMask = 1,
		attackSideScoreMask = 2,
		defendSideScoreMask = 3,
		attackSidePassingScoreMask = 4,
		defendSidePassingScoreMask = 5,
		nextAvailableTimeMask = 6,
		winSideMask = 7,
		nextCloseTimeMask = 8,

		}
	private struct _fields
	{
		public uint cityId;//城市ID

		public uint attackSideScore;//进攻方保卫点数

		public uint defendSideScore;//防守方保卫点数

		public uint attackSidePassingScore;//进攻方推进点数

		public uint defendSidePassingScore;//防守方推进点数

		public uint nextAvailableTime;//下次夺取的时间

		public byte winSide;//胜利方

		public uint nextCloseTime;//下次关城门时间

		}
	/// <summary>
	/// Default-initialised, with every field 0, until a setter or a flagged packet fills it.
	/// </summary>
	private _fields attribute;
}
/// <summary>
/// Holds one record of a random enemy: its UID, owning guild, record type, accumulated damage and
/// hit count, last hit and creation time. Unlike the two city classes, some mask numbers cover two
/// fields that are read together and passed to one hook.
/// </summary>
public abstract class RTPCountryWarRandomEnemyRecord_Client : NetObject
{
	public RTPCountryWarRandomEnemyRecord_Client()
	{
		// Sets classId from this class's rpc enum.
		classId = (ushort)RPC_RTPCountryWarRandomEnemyRecord_Enum.RTPCountryWarRandomEnemyRecord_CLASSID;
	}

	/// <summary>
	/// Plain accessors over attribute; a set fires no hook and is overwritten by the next packet
	/// that flags the same group.
	/// </summary>
	public uint randomEnemyUID
	{
		get
		{
			return attribute.randomEnemyUID;
		}

		set
		{
			attribute.randomEnemyUID = value;
		}
	}

	public uint guildId
	{
		get
		{
			return attribute.guildId;
		}

		set
		{
			attribute.guildId = value;
		}
	}

	public string guildName
	{
		get
		{
			return attribute.guildName;
		}

		set
		{
			attribute.guildName = value;
		}
	}

	public byte recordType
	{
		get
		{
			return attribute.recordType;
		}

		set
		{
			attribute.recordType = value;
		}
	}

	public uint damageOutput
	{
		get
		{
			return attribute.damageOutput;
		}

		set
		{
			attribute.damageOutput = value;
		}
	}

	public ushort attackCount
	{
		get
		{
			return attribute.attackCount;
		}

		set
		{
			attribute.attackCount = value;
		}
	}

	public uint lastHit
	{
		get
		{
			return attribute.lastHit;
		}

		set
		{
			attribute.lastHit = value;
		}
	}

	public uint createTime
	{
		get
		{
			return attribute.createTime;
		}

		set
		{
			attribute.createTime = value;
		}
	}
	/// <summary>
	/// Registers this class's UP_STATE and DOWN_STATE ids in gSecretMap; always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRandomEnemyRecord_Enum.RPC_RTPCountryWarRandomEnemyRecord_UP_STATE] = 229844995;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRandomEnemyRecord_Enum.RPC_RTPCountryWarRandomEnemyRecord_DOWN_STATE] = 1177185255;
		return 0;
	}

	/// <summary>
	/// Only UP_STATE is handled; ReadMask runs first so UpdateAttribute can test the mask.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarRandomEnemyRecord_Enum) rpcID)
		{
		case RPC_RTPCountryWarRandomEnemyRecord_Enum.RPC_RTPCountryWarRandomEnemyRecord_UP_STATE:
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// Hooks here follow mask groups, not single fields. OnUpdateId carries randomEnemyUID, and
	/// OnUpdateOwnerInfo and OnUpdateBattleRecord each receive a pair.
	/// </summary>
	public virtual void OnUpdateId(uint randomEnemyUID)
	{
	}
	
	public virtual void OnUpdateOwnerInfo(uint guildId, string guildName)
	{
	}
	
	public virtual void OnUpdateRecordType(byte recordType)
	{
	}
	
	public virtual void OnUpdateBattleRecord(uint damageOutput, ushort attackCount)
	{
	}
	
	public virtual void OnUpdateLastHit(uint lastHit)
	{
	}
	
	public virtual void OnUpdateCreateTime(uint createTime)
	{
	}

	/// <summary>
	/// Tests the six group numbers in order and reads one or two values for each flagged group.
	/// Example: with ownerInfoMask (2) and battleRecordMask (4) flagged, it reads guildId, then
	/// guildName, and calls OnUpdateOwnerInfo once. Then it reads damageOutput and attackCount and
	/// calls OnUpdateBattleRecord once.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.idMask))
		{
			packetBuff.Read(ref attribute.randomEnemyUID);
			OnUpdateId(attribute.randomEnemyUID);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.ownerInfoMask))
		{
			// guildId and guildName share one mask number. Both are always read together, guildId
			// first, so a packet cannot change only one of them, and the hook always gets a
			// matched pair.
			packetBuff.Read(ref attribute.guildId);
			packetBuff.Read(ref attribute.guildName);
			OnUpdateOwnerInfo(attribute.guildId, attribute.guildName);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.recordTypeMask))
		{
			packetBuff.Read(ref attribute.recordType);
			OnUpdateRecordType(attribute.recordType);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.battleRecordMask))
		{
			// damageOutput is a uint and attackCount a ushort. They are read in that order under
			// one mask number, so the sender must write them in the same order and widths.
			packetBuff.Read(ref attribute.damageOutput);
			packetBuff.Read(ref attribute.attackCount);
			OnUpdateBattleRecord(attribute.damageOutput, attribute.attackCount);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.lastHitMask))
		{
			packetBuff.Read(ref attribute.lastHit);
			OnUpdateLastHit(attribute.lastHit);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.createTimeMask))
		{
			packetBuff.Read(ref attribute.createTime);
			OnUpdateCreateTime(attribute.createTime);
		}
	}
	/// <summary>
	/// Six numbers cover eight fields, because ownerInfoMask and battleRecordMask each cover two.
	/// They number groups, not fields, so splitting a pair means new numbers and a matching sender
	/// change.
	/// </summary>
	private enum UpdateMask : ushort
	{
	idMask = 1,
		ownerInfoMask = 2,
		recordTypeMask = 3,
		battleRecordMask = 4,
		lastHitMask = 5,
		createTimeMask = 6,

		}
	private struct _fields
	{
		public uint randomEnemyUID;//敌人ID

		public uint guildId;//所属帮派id

		public string guildName;//所属帮派名称

		public byte recordType;//敌人类型

		public uint damageOutput;//累计伤害值

		public ushort attackCount;//累计扣血次数

		public uint lastHit;//最后一次攻击时间

		public uint createTime;//遭遇敌人的时间

		}
	/// <summary>
	/// Default-initialised, so guildName is null and all numbers are 0 until a flagged packet or a
	/// setter fills them.
	/// </summary>
	private _fields attribute;
}
/// <summary>
/// Holds one random enemy on the map: UID, city, enemy id and level, current and maximum HP,
/// creation time, side, guild and battle state. Enemy id with level, and current with maximum HP,
/// each share a mask number and a hook.
/// </summary>
public abstract class RTPCountryWarRandomEnemy_Client : NetObject
{
	public RTPCountryWarRandomEnemy_Client()
	{
		// Sets classId from this class's rpc enum.
		classId = (ushort)RPC_RTPCountryWarRandomEnemy_Enum.RTPCountryWarRandomEnemy_CLASSID;
	}

	/// <summary>
	/// Plain accessors over attribute; setters fire no hooks.
	/// </summary>
	public uint UID
	{
		get
		{
			return attribute.UID;
		}

		set
		{
			attribute.UID = value;
		}
	}

	public uint cityId
	{
		get
		{
			return attribute.cityId;
		}

		set
		{
			attribute.cityId = value;
		}
	}

	public uint enemyID
	{
		get
		{
			return attribute.enemyID;
		}

		set
		{
			attribute.enemyID = value;
		}
	}

	public uint level
	{
		get
		{
			return attribute.level;
		}

		set
		{
			attribute.level = value;
		}
	}

	public uint curHp
	{
		get
		{
			return attribute.curHp;
		}

		set
		{
			attribute.curHp = value;
		}
	}

	public uint maxHp
	{
		get
		{
			return attribute.maxHp;
		}

		set
		{
			attribute.maxHp = value;
		}
	}

	public uint createTime
	{
		get
		{
			return attribute.createTime;
		}

		set
		{
			attribute.createTime = value;
		}
	}

	public byte enemySide
	{
		get
		{
			return attribute.enemySide;
		}

		set
		{
			attribute.enemySide = value;
		}
	}

	public uint guildId
	{
		get
		{
			return attribute.guildId;
		}

		set
		{
			attribute.guildId = value;
		}
	}

	public byte battleState
	{
		get
		{
			return attribute.battleState;
		}

		set
		{
			attribute.battleState = value;
		}
	}
	/// <summary>
	/// Registers this class's UP_STATE and DOWN_STATE ids in gSecretMap; always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRandomEnemy_Enum.RPC_RTPCountryWarRandomEnemy_UP_STATE] = 1966241834;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRandomEnemy_Enum.RPC_RTPCountryWarRandomEnemy_DOWN_STATE] = 320564829;
		return 0;
	}

	/// <summary>
	/// Only UP_STATE is handled; the mask is read before the attributes.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarRandomEnemy_Enum) rpcID)
		{
		case RPC_RTPCountryWarRandomEnemy_Enum.RPC_RTPCountryWarRandomEnemy_UP_STATE:
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// Empty hooks. OnUpdateMobInfo and OnUpdateMobHP each receive two fields that arrive together.
	/// </summary>
	public virtual void OnUpdateId(uint UID)
	{
	}
	
	public virtual void OnUpdateCityId(uint cityId)
	{
	}
	
	public virtual void OnUpdateMobInfo(uint enemyID, uint level)
	{
	}
	
	public virtual void OnUpdateMobHP(uint curHp, uint maxHp)
	{
	}
	
	public virtual void OnUpdateCreateTime(uint createTime)
	{
	}
	
	public virtual void OnUpdateEnemySide(byte enemySide)
	{
	}
	
	public virtual void OnUpdateGuildId(uint guildId)
	{
	}
	
	public virtual void OnUpdateBattleState(byte battleState)
	{
	}

	/// <summary>
	/// Tests the eight group numbers in order. Example: with idMask (1) and mobHPMask (4) flagged,
	/// it reads UID and calls OnUpdateId. Then it reads curHp and maxHp and calls OnUpdateMobHP
	/// once with both, and leaves cityId, enemyID, level and the rest unchanged.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.idMask))
		{
			packetBuff.Read(ref attribute.UID);
			OnUpdateId(attribute.UID);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.cityIdMask))
		{
			packetBuff.Read(ref attribute.cityId);
			OnUpdateCityId(attribute.cityId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.mobInfoMask))
		{
			packetBuff.Read(ref attribute.enemyID);
			packetBuff.Read(ref attribute.level);
			OnUpdateMobInfo(attribute.enemyID, attribute.level);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.mobHPMask))
		{
			// curHp is read before maxHp under one mask number. A hook therefore always gets both
			// values from the same packet, never one new and one old.
			packetBuff.Read(ref attribute.curHp);
			packetBuff.Read(ref attribute.maxHp);
			OnUpdateMobHP(attribute.curHp, attribute.maxHp);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.createTimeMask))
		{
			packetBuff.Read(ref attribute.createTime);
			OnUpdateCreateTime(attribute.createTime);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.enemySideMask))
		{
			// enemySide and battleState are raw bytes; nothing here gives their values a meaning.
			packetBuff.Read(ref attribute.enemySide);
			OnUpdateEnemySide(attribute.enemySide);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guildIdMask))
		{
			packetBuff.Read(ref attribute.guildId);
			OnUpdateGuildId(attribute.guildId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.battleStateMask))
		{
			packetBuff.Read(ref attribute.battleState);
			OnUpdateBattleState(attribute.battleState);
		}
	}
	/// <summary>
	/// Eight numbers cover ten fields, because mobInfoMask and mobHPMask each cover two.
	/// UpdateAttribute tests them in this order.
	/// </summary>
	private enum UpdateMask : ushort
	{
	idMask = 1,
		cityIdMask = 2,
		mobInfoMask = 3,
		mobHPMask = 4,
		createTimeMask = 5,
		enemySideMask = 6,
		guildIdMask = 7,
		battleStateMask = 8,

		}
	private struct _fields
	{
		public uint UID;//唯一UID

		public uint cityId;//所在城市

		public uint enemyID;//野怪ID

		public uint level;//野怪等级

		public uint curHp;//野怪当前HP

		public uint maxHp;//野怪最大HP

		public uint createTime;//遭遇敌人的时间

		public byte enemySide;//敌人攻防类型

		public uint guildId;//敌人所属帮

		public byte battleState;//战斗状态

		}
	/// <summary>
	/// Default-initialised, with every field 0, until filled.
	/// </summary>
	private _fields attribute;
}
/// <summary>
/// Holds one rank entry: a character name, a guild name and a score. It has three fields, each with
/// its own mask number and hook.
/// </summary>
public abstract class RTPCountryWarRank_Client : NetObject
{
	public RTPCountryWarRank_Client()
	{
		// Sets classId from this class's rpc enum.
		classId = (ushort)RPC_RTPCountryWarRank_Enum.RTPCountryWarRank_CLASSID;
	}

	/// <summary>
	/// Plain accessors over attribute; a set fires no hook.
	/// </summary>
	public string name
	{
		get
		{
			return attribute.name;
		}

		set
		{
			attribute.name = value;
		}
	}

	public string guildName
	{
		get
		{
			return attribute.guildName;
		}

		set
		{
			attribute.guildName = value;
		}
	}

	public uint score
	{
		get
		{
			return attribute.score;
		}

		set
		{
			attribute.score = value;
		}
	}
	/// <summary>
	/// Registers this class's UP_STATE and DOWN_STATE ids in gSecretMap; always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRank_Enum.RPC_RTPCountryWarRank_UP_STATE] = 1079720627;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarRank_Enum.RPC_RTPCountryWarRank_DOWN_STATE] = 1739342792;
		return 0;
	}

	/// <summary>
	/// Only UP_STATE is handled; ReadMask runs before UpdateAttribute.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarRank_Enum) rpcID)
		{
		case RPC_RTPCountryWarRank_Enum.RPC_RTPCountryWarRank_UP_STATE:
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// Empty hooks, each called right after its field is stored.
	/// </summary>
	public virtual void OnUpdateName(string name)
	{
	}
	
	public virtual void OnUpdateGuildName(string guildName)
	{
	}
	
	public virtual void OnUpdateScore(uint score)
	{
	}

	/// <summary>
	/// Reads the two strings first and the score last, each only if flagged. Example: with only
	/// scoreMask (3) flagged, it reads one uint into score and calls OnUpdateScore, and name and
	/// guildName stay as they were, or null if never sent.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.nameMask))
		{
			packetBuff.Read(ref attribute.name);
			OnUpdateName(attribute.name);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guildNameMask))
		{
			packetBuff.Read(ref attribute.guildName);
			OnUpdateGuildName(attribute.guildName);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.scoreMask))
		{
			packetBuff.Read(ref attribute.score);
			OnUpdateScore(attribute.score);
		}
	}
	/// <summary>
	/// Numbers 1 to 3, in the same order UpdateAttribute tests them.
	/// </summary>
	private enum UpdateMask : ushort
	{
	nameMask = 1,
		guildNameMask = 2,
		scoreMask = 3,

		}
	private struct _fields
	{
		public string name;//角色名字

		public string guildName;//帮派名称

		public uint score;//积分

		}
	/// <summary>
	/// Default-initialised, with both names null and score 0, until filled.
	/// </summary>
	private _fields attribute;
}
/// <summary>
/// Holds a guild's reserve and supply in one city: totals, reserve level, the reserve needed for
/// the next level and the supply cap. It has seven fields, each with its own mask number and hook.
/// </summary>
public abstract class RTPCountryWarReserveAndSupply_Client : NetObject
{
	public RTPCountryWarReserveAndSupply_Client()
	{
		// Sets classId from this class's rpc enum.
		classId = (ushort)RPC_RTPCountryWarReserveAndSupply_Enum.RTPCountryWarReserveAndSupply_CLASSID;
	}

	/// <summary>
	/// Plain accessors over attribute; setters fire no hook.
	/// </summary>
	public uint guildId
	{
		get
		{
			return attribute.guildId;
		}

		set
		{
			attribute.guildId = value;
		}
	}

	public uint cityId
	{
		get
		{
			return attribute.cityId;
		}

		set
		{
			attribute.cityId = value;
		}
	}

	public uint reserve
	{
		get
		{
			return attribute.reserve;
		}

		set
		{
			attribute.reserve = value;
		}
	}

	public uint supply
	{
		get
		{
			return attribute.supply;
		}

		set
		{
			attribute.supply = value;
		}
	}

	public byte reserveLv
	{
		get
		{
			return attribute.reserveLv;
		}

		set
		{
			attribute.reserveLv = value;
		}
	}

	public uint nextLVReserve
	{
		get
		{
			return attribute.nextLVReserve;
		}

		set
		{
			attribute.nextLVReserve = value;
		}
	}

	public uint maxSupply
	{
		get
		{
			return attribute.maxSupply;
		}

		set
		{
			attribute.maxSupply = value;
		}
	}
	/// <summary>
	/// Registers this class's UP_STATE and DOWN_STATE ids in gSecretMap; always returns 0.
	/// </summary>
	public static int _AddRpcEnum()
	{
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarReserveAndSupply_Enum.RPC_RTPCountryWarReserveAndSupply_UP_STATE] = 1934696255;
		Main.gGlobal.gSecretMap[(ushort)RPC_RTPCountryWarReserveAndSupply_Enum.RPC_RTPCountryWarReserveAndSupply_DOWN_STATE] = 1947815590;
		return 0;
	}

	/// <summary>
	/// Only UP_STATE is handled; the mask is read before the attributes.
	/// </summary>
	public override void Process(ushort rpcID, PacketBuff packetBuff)
	{
		switch ((RPC_RTPCountryWarReserveAndSupply_Enum) rpcID)
		{
		case RPC_RTPCountryWarReserveAndSupply_Enum.RPC_RTPCountryWarReserveAndSupply_UP_STATE:
			ReadMask(packetBuff);
			UpdateAttribute(packetBuff);
			break;
		}
	}

	/// <summary>
	/// Empty hooks, each called by UpdateAttribute after its field is stored.
	/// </summary>
	public virtual void OnUpdateGuildId(uint guildId)
	{
	}
	
	public virtual void OnUpdateCityId(uint cityId)
	{
	}
	
	public virtual void OnUpdateReserve(uint reserve)
	{
	}
	
	public virtual void OnUpdateSupply(uint supply)
	{
	}
	
	public virtual void OnUpdateReserveLv(byte reserveLv)
	{
	}
	
	public virtual void OnUpdateNextLVReserve(uint nextLVReserve)
	{
	}
	
	public virtual void OnUpdateMaxSupply(uint maxSupply)
	{
	}

	/// <summary>
	/// Tests numbers 1 to 7 in order. Example: with reserveMask (3) and reserveLvMask (5) flagged,
	/// it reads a uint into reserve, calls OnUpdateReserve, then reads a byte into reserveLv and
	/// calls OnUpdateReserveLv. So OnUpdateReserve still sees the old reserveLv, nextLVReserve and
	/// maxSupply.
	/// </summary>
	public override void UpdateAttribute(PacketBuff packetBuff)
	{
		if (m_updateMask.IsUpdated((ushort)UpdateMask.guildIdMask))
		{
			packetBuff.Read(ref attribute.guildId);
			OnUpdateGuildId(attribute.guildId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.cityIdMask))
		{
			packetBuff.Read(ref attribute.cityId);
			OnUpdateCityId(attribute.cityId);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.reserveMask))
		{
			packetBuff.Read(ref attribute.reserve);
			OnUpdateReserve(attribute.reserve);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.supplyMask))
		{
			packetBuff.Read(ref attribute.supply);
			OnUpdateSupply(attribute.supply);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.reserveLvMask))
		{
			// reserveLv is read with the byte overload, unlike the uint fields on either side, so
			// the sender has to write one value of that type here.
			packetBuff.Read(ref attribute.reserveLv);
			OnUpdateReserveLv(attribute.reserveLv);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.nextLVReserveMask))
		{
			packetBuff.Read(ref attribute.nextLVReserve);
			OnUpdateNextLVReserve(attribute.nextLVReserve);
		}
		if (m_updateMask.IsUpdated((ushort)UpdateMask.maxSupplyMask))
		{
			packetBuff.Read(ref attribute.maxSupply);
			OnUpdateMaxSupply(attribute.maxSupply);
		}
	}
	/// <summary>
	/// Numbers 1 to 7, tested in this order by UpdateAttribute; each maps to one field.
	/// </summary>
	private enum UpdateMask : ushort
	{
	guildIdMask = 1,
		cityIdMask = 2,
		reserveMask = 3,
		supplyMask = 4,
		reserveLvMask = 5,
		nextLVReserveMask = 6,
		maxSupplyMask = 7,

		}
	private struct _fields
	{
		public uint guildId;//所属帮派

		public uint cityId;//所属城市

		public uint reserve;//军备（总计）

		public uint supply;//补给

		public byte reserveLv;//军备等级

		public uint nextLVReserve;//下一个军备等级所需的军备

		public uint maxSupply;//当前军备等级的补给上限

		}
	/// <summary>
	/// Default-initialised, with every field 0, until a setter or a flagged packet fills it.
	/// </summary>
	private _fields attribute;
}
