/*
 * An enhance row holding a type, an attribute type and ten per-level values, m_LV1 to m_LV10, all
 * held as ushort.
 */
using UnityEngine;
public class itemEnhanceCSV
    {
        public ushort  m_Type;
        public ushort m_Attri_type;
        public ushort m_LV1;
        public ushort m_LV2;
        public ushort m_LV3;
        public ushort m_LV4;
        public ushort m_LV5;
        public ushort m_LV6;
        public ushort m_LV7;
        public ushort m_LV8;
        public ushort m_LV9;
        public ushort m_LV10;
    }
