/// <summary>
/// A partner character row: id and display id, name, nickname and description, Rare, ReinNum and
/// max level, picture ids, sex, class, group and arms bytes, start and Up values for STR, INT and
/// HP, and five skill ids. It also holds six talk lines, an exp bonus, two ushort sell prices, a
/// reincarnation id, two awake ids, and signed, second class and country bytes.
/// </summary>
public class RTPPartnerCSV
{
	public uint Char_id;
	public string Char_Display_id;
	public string Char_Name;
	public string Char_NickName;
	public string Char_Description;
	public byte Char_Rare;
	public uint Char_ReinNum;
	public ushort Char_MaxLV;
	public byte Char_Type;
	public string Char_PicID;
	public string Char_DisplayPicID;
	public byte Char_Sex;
	public byte Char_Class1;
	public byte Char_Groups;
	public byte Char_Arms;
	public ushort Char_StSTR;
	public ushort Char_StINT;
	public ushort Char_StHP;
	public ushort Char_UpSTR;
	public ushort Char_UpINT;
	public ushort Char_UpHP;
	
	public uint Char_skill1ID;
	public uint Char_skill2ID;
	public uint Char_skill3ID;
	public uint Char_skill4ID;
	public uint Char_skill5ID;
		
	public string Char_TalkStWar;
	public string Char_TalkASingled;
	public string Char_TalkBSingled;
	public string Char_TalkWinSingled;
	public string Char_TalkWinWar;
	
	public ushort Char_ExpBonus;
	public string Char_TalkLoseWar;
	public ushort Char_SellMprice;
	public ushort Char_SellCprice;
	public uint Char_Reincarnation_id;
	public uint Char_Awake_id;
	public uint Char_Awake_id2;
	
	public byte Char_Signed;
	public byte Char_Class2;
	
	public byte Char_Country;
}
