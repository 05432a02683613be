/*
 * A weather entry with an id, a name and nine skill type values held in separate fields,
 * weather_skillType1 to weather_skillType9.
 */
using UnityEngine;

public class RTPWeatherCSV
{
	public uint weather_id;
	public string weather_Name;
	public uint weather_skillType1;
	public uint weather_skillType2;
	public uint weather_skillType3;
	public uint weather_skillType4;
	public uint weather_skillType5;
	public uint weather_skillType6;
	public uint weather_skillType7;
	public uint weather_skillType8;
	public uint weather_skillType9;
}
