/*
 * One item row: id, icon, type, name and description, five stat values, a recovery value and
 * percent, buff time, and an upgrade item id.
 */
using UnityEngine;

public class ItemCSV
{
	public uint m_Index;
	public string m_Icon = string.Empty;
	public byte m_ItemType;
	public string m_Name = string.Empty;
	public string m_Description = string.Empty;
	public ushort m_ItemHP;
	public ushort m_ItemATK;
	public ushort m_ItemDEF;
	public ushort m_ItemCRT;
	public ushort m_ItemEVA;
	public ushort m_Item_RHP_Value;
	public ushort m_Item_RHP_Percent;
	public ushort m_BuffTime;
	public uint m_upgradeitem;
}
