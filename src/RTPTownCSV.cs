/*
 * A town row: id, name, icon, x and y position as float, type, size, groups, terrain and
 * background ids, three description pairs, target, enemy and skill ids, and neighbouring town ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTPTownCSV
{
	public uint town_id;
	public string town_name;
	public ushort town_icon;
	public float town_x;
	public float town_y;
	public string town_name_img;
	public uint town_type;
	public uint town_size;
	public uint town_groups;
	public uint town_terrain;
	public uint town_bgid;
	public string town_des1;
	public string town_fdes1;
	public uint town_cTarget_id;
	public uint town_cEnemy_id;
	public uint town_cTargetSkill_id;
	public uint town_mTarget_id;
	public uint town_mEnemy_id;
	public uint town_nTargetSkill_id;
	public string town_des2;
	public string town_fdes2;
	public string town_des3;
	public string town_fdes3;
	/// <summary>
	/// Starts as an empty list; neighbour ids are held as uint.
	/// </summary>
	public List<uint> town_neighbour = new List<uint>();
}
