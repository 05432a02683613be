/*
 * A terrain with an id, a name and nine skill type values held in separate fields,
 * terrain_skillType1 to terrain_skillType9.
 */
using UnityEngine;

public class RTPTerrainCSV
{
	public uint terrain_id;
	public string terrain_Name;
	public uint terrain_skillType1;
	public uint terrain_skillType2;
	public uint terrain_skillType3;
	public uint terrain_skillType4;
	public uint terrain_skillType5;
	public uint terrain_skillType6;
	public uint terrain_skillType7;
	public uint terrain_skillType8;
	public uint terrain_skillType9;
}
