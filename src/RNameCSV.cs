/*
 * An int index with three name strings: m_Namea, m_Nameb and m_Namec.
 */
using UnityEngine;

public class RNameCSV
{
	public int m_index;
	public string m_Namea;
	public string m_Nameb;
	public string m_Namec;
}
