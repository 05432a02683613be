/*
 * A fusion row: item id and id type, icon, column count, name, description, and six uint slots in
 * item_F.
 */
using UnityEngine;

public class RTPItemFusionCSV
{
	public uint item_id;
	public uint item_idtype;
	public string item_icon;
	public uint item_NumofColumn;
	public string item_Name;
	public string item_Description;
	/// <summary>
	/// The initializer fixes the array at six entries.
	/// </summary>
	public uint[] item_F = new uint[6];

}
