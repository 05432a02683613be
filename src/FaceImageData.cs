/*
 * Maps the numeric ids in the first CSV column to the sprite names in the second, and separately
 * holds an atlas reference.
 */
using System.Collections.Generic;
using System;

public class FaceImageData
{
    private UIAtlas mAtlas;
    private Dictionary<uint, string> m_SpriteNameMap = new Dictionary<uint, string>();

    public FaceImageData(string fileName)
    {
        ReadCSV(fileName);
    }

    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        // Iterates the raw rows directly instead of moving a cursor. Convert.ToUInt32 throws on a
        // non-numeric or out-of-range first cell, and a repeated id throws from Add.
        foreach (List<string> row in dt.m_DataRows)
        {
            m_SpriteNameMap.Add(Convert.ToUInt32(row[0]), row[1]);
        }
    }

    void SetAtlas(UIAtlas atlas)
    {
        mAtlas = atlas;
    }

    UIAtlas GetAtlas()
    {
        return mAtlas;
    }

    /// <summary>
    /// Unlike the other lookups, a missing id gives string.Empty, not null.
    /// </summary>
    string GetSpirteName(uint csvIndex)
    {
        if (m_SpriteNameMap.ContainsKey(csvIndex))
            return m_SpriteNameMap[csvIndex];
        return string.Empty;
    }
}
