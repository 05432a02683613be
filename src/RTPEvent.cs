/*
 * Plain data holder for an event's type, start and end times, and started flag.
 */
using System;
using UnityEngine;

public class RTPEvent
{
	public uint type;
	public DateTime startTime;
	public DateTime endTime;
	public bool isStarted;
}
