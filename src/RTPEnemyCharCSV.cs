/*
 * An enemy character row with id, name, rare, reinNum, two picture names, module id, sex, class
 * and arms bytes, three skill ids and four talk strings. RTPConEnemyCharCSV has the same fields.
 */
using UnityEngine;

public class RTPEnemyCharCSV
{
	public uint enemy_id;
	public string enemy_Name;
	public uint enemy_rare;
	public uint enemy_reinNum;
	public string enemy_Pic;
	public string enemy_DisplayPic;
	public uint enemy_moduleID;
	
	public byte enemy_Sex;
	public byte enemy_Class1;
	public byte enemy_Arms;

	public uint enemy_skill1ID;
	public uint enemy_skill2ID;
	public uint enemy_skill3ID;

	public string enemy_TalkStWar;
	public string enemy_TalkASingled;
	public string enemy_TalkBSingled;
	public string enemy_TalkWinSingled;
	
}
