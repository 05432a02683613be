/*
 * A challenge chapter with an id, type, name and status, plus start and end DateTime values. The
 * static ints name type codes 0 and 1.
 */
using UnityEngine;
using System;

public class RTPChallengeChapterCSV
{
	public static int CHALLENGE_CHAPTER_TYPE_NORMAL = 0;
	public static int CHALLENGE_CHAPTER_TYPE_STORY = 1;
	
	public uint Challenge_ChapterID;
	public uint Challenge_ChapterType;
	public string Challenge_ChapterName;
	public uint Challenge_ChapterStatus;
	public DateTime Challenge_StartDay;
	public DateTime Challenge_EndDay;
}
