/*
 * An enemy team entry with an id, a name, a picture id and a point value.
 */
using UnityEngine;

public class RTPChainEnemyTeamCSV
{
	public uint chainTeamEnemyID;
	public string chainTeamEnemyName;
	public string chainTeamEnemyPicID;
	public uint chainTeamEnemyPoint;
	
	
}
