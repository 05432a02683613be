/*
 * Holds an id and a name; DistrictData fills it from district rows.
 */
using UnityEngine;

public class MetroStationCSV
{
	public uint UID;
	public string m_Name;
}
