/*
 * A partner row: its index, name, icon, model and texture names, and five base stat values held as
 * ushort.
 */
using UnityEngine;

public class PartnerCSV
{
	public uint m_CSVIndex;
	public string m_Name;
	public string m_Icon;
	public string m_model;
	public string m_texture;
	public ushort m_BasicHP;
	public ushort m_BasicATK;
	public ushort m_BasicDEF;
	public ushort m_BasicCRT;
	public ushort m_BasicEVA;
}
