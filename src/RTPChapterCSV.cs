/*
 * A chapter row with an id, type, name, prerequisite chapter id, minimum level and reset day.
 */
using UnityEngine;

public class RTPChapterCSV
{
	public uint Chapter_ID;
	public uint Chapter_Type;
	public string Chapter_Name;
	public uint Chapter_PreChapterID;
	public uint Chapter_ReqMinLevel;
	public uint Chapter_ReSetDay;
	
}
