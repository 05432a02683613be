/*
 * Pairs a level with a chance value, both held as ushort.
 */
using UnityEngine;
public class UpgradeCSV
{
    public ushort m_LV;
    public ushort m_Chance;
}
