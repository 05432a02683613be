/*
 * An enemy entry holding an id, a name and one partner id.
 */
using UnityEngine;

public class RTPEnemyCSV
{
	public uint enemy_id;
	public string enemy_Name;
	public uint enemy_PartnerA_ID;

}
