/*
 * A story chapter row with type, level and reset settings, a reward id, start and end dates, and a
 * weekday field.
 */
using UnityEngine;
using System;

public class RTPStoryChapterCSV
{
	public uint Chapter_ID;
	public uint Chapter_Type;
	public string Chapter_Name;
	
	public uint Chapter_ReqMinLevel;
	public uint Chapter_ReSetDay;
	public byte Chapter_ReSetSkip;
	
	public DateTime Chapter_StartDay;
	public DateTime Chapter_EndDay;
	/// <summary>
	/// When nothing sets it, Chapter_WeekDay holds DayOfWeek.Sunday, the zero value of the enum.
	/// </summary>
	public bool hasWeekDay;
	public DayOfWeek Chapter_WeekDay;
	
	public uint Chapter_Reward_id;
}
