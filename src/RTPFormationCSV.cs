/*
 * A formation row: index and id, name, attack and defence modifiers, skill effect and mp values,
 * learn type and value, nine position bytes, description, and level and chapter requirements.
 */
using UnityEngine;

public class RTPFormationCSV
{
	/// <summary>
	/// Sets the size of formation_position, so every instance starts with exactly nine bytes.
	/// </summary>
	private const int MAX_FORMATION_POS = 9;
	
	public int formation_index;
	public uint formation_id;
	public string formation_Name;
	public ushort formation_mod_AdAtk;
	/// <summary>
	/// The defence modifiers are int, so unlike the ushort attack modifiers they can hold negative
	/// values.
	/// </summary>
	public int formation_mod_AdDef;
	public ushort formation_mod_ApAtk;
	public int formation_mod_ApDef;
	public ushort formation_mod_SkillEffect;
	public ushort formation_mod_mp;
	public ushort formation_learn_type;
	public ushort formation_learn_value;
	public byte[] formation_position = new byte[MAX_FORMATION_POS];
	public string formation_Desc;
	public ushort formation_request_level;
	public uint formation_request_chapter;
}
