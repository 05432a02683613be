/*
 * A random enemy entry with an id, name, main character id, total time, and terrain and weather
 * ids.
 */
using UnityEngine;

public class RTPRandomEnemyCSV
{
	public uint random_enemy_id;
	public string random_enemy_name;
	public uint random_enemy_main_char_id;
	public uint random_enemy_total_time;
	public uint random_enemy_terrain_id;
	public uint random_enemy_weather_id;
}
