/*
 * Growth values for the same five stats as PartnerCSV, held as double.
 */
using UnityEngine;

public class PartnerGrowthCSV
{
	public uint m_CSVIndex;
	public double m_GrowthHP;
	public double m_GrowthATK;
	public double m_GrowthDEF;
	public double m_GrowthCRT;
	public double m_GrowthEVA;
}
