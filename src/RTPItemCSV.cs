/*
 * An item row: type, rare and ReinNum, prices, several byte flags, an owner list, stat and Up
 * values, an icon, three description and detail pairs, a treasure id and an owner type.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTPItemCSV
{
	/// <summary>
	/// The type codes run from 1 to 8 as int. Item_type is a byte, which widens to int implicitly
	/// when it is compared with them.
	/// </summary>
	public static int ITEM_TYPE_WEAPON= 1; //武器
	public static int ITEM_TYPE_ARMOR =2;  //防具
	public static int ITEM_TYPE_ACCESSORY = 3; //アクセ
	public static int ITEM_TYPE_PAPER = 4; //オールウェンカード
	public static int ITEM_TYPE_STACK_ITEM = 5; //スタックアイテム
	public static int ITEM_TYPE_ELEMENT = 6; //宝石原石
	public static int ITEM_TYPE_STAMP = 7; //紋章
	public static int ITEM_TYPE_TREASURE = 8; //トレジャーボックス

	
	public uint Item_id;
	public string Name;
	public byte Item_type;
	public byte Item_rare;
	public byte Item_ReinNum;
	public string Item_Description;
	public ushort Item_MaxLV;
	public string Item_FunctionDesc;
	public uint Item_BuyGprice;
	public uint Item_SellMprice;
	public byte Item_Unique;
	public byte Item_Consume;
	public byte Item_QuestItem;
	public byte Item_Steal;
	/// <summary>
	/// Starts as an empty list, so it is not null at construction.
	/// </summary>
	public List<uint> Item_Owner = new List<uint>();
	public ushort Item_ATK;
	public ushort Item_DEF;
	public ushort Item_STR;
	public ushort Item_HP;
	public ushort Item_INT;
	public ushort Item_UpSTR;
	public ushort Item_UpINT;
	public ushort Item_UpHP;
	public ushort Item_MP;
	public string Item_icon;
	public string item_FuncDesc1;
	public string item_FuncDetail1;
	public string item_FuncDesc2;
	public string item_FuncDetail2;
	public string item_FuncDesc3;
	public string item_FuncDetail3;
	public uint Item_Treasure;
	
	public uint Item_Owner_Type;
}
