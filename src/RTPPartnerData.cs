/*
 * Loads the partner table from a CSV file once, when the object is built, and answers lookups by
 * Char_id. ReadCSV goes from the first data row to the first empty line, copying each named column
 * into a new RTPPartnerCSV and keying it by Char_id. GetRTPPartnerData returns that row, or null
 * when there is none. RTPPartner.ReloadPartnerCard looks up its partner_id here, so an id with no
 * row leaves partnerCsvInfo null.
 */
using System.Collections.Generic;

/// <summary>
/// Partner (card character) table keyed by Char_id.
/// </summary>
public class RTPPartnerData
{
    /// <summary>
    /// Only ReadCSV fills this map and nothing clears it, so calling ReadCSV again adds to it and
    /// throws on the first id that is already loaded.
    /// </summary>
    private Dictionary<uint, RTPPartnerCSV> m_PartnerDataMap = new Dictionary<uint, RTPPartnerCSV>();

    public RTPPartnerData(string fileName)
    {
        // Loading happens here, so every lookup made after construction sees the whole table.
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Char_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        // Rows after the first empty line are never loaded, even if more data follows it.
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPPartnerCSV partner = new RTPPartnerCSV();
            // The type of each out field picks which Read overload parses the cell, and each
            // column name must match the file's header.
            dt.Read("Char_id", out partner.Char_id);
            dt.Read("Char_Display_id", out partner.Char_Display_id);
            dt.Read("Char_Name", out partner.Char_Name);
            dt.Read("Char_NickName", out partner.Char_NickName);
            dt.Read("Char_Description", out partner.Char_Description);
            dt.Read("Char_Rare", out partner.Char_Rare);
            dt.Read("Char_ReinNum", out partner.Char_ReinNum);
            dt.Read("Char_MaxLV", out partner.Char_MaxLV);
            dt.Read("Char_Type", out partner.Char_Type);
            dt.Read("Char_PicID", out partner.Char_PicID);
            dt.Read("Char_DisplayPicID", out partner.Char_DisplayPicID);
            dt.Read("Char_Sex", out partner.Char_Sex);
            dt.Read("Char_Class1", out partner.Char_Class1);
            dt.Read("Char_Groups", out partner.Char_Groups);
            dt.Read("Char_Arms", out partner.Char_Arms);
            dt.Read("Char_StSTR", out partner.Char_StSTR);
            dt.Read("Char_StINT", out partner.Char_StINT);
            dt.Read("Char_StHP", out partner.Char_StHP);
            dt.Read("Char_UpSTR", out partner.Char_UpSTR);
            dt.Read("Char_UpINT", out partner.Char_UpINT);
            dt.Read("Char_UpHP", out partner.Char_UpHP);
            dt.Read("Char_skill1ID", out partner.Char_skill1ID);
            dt.Read("Char_skill2ID", out partner.Char_skill2ID);
            dt.Read("Char_skill3ID", out partner.Char_skill3ID);
            dt.Read("Char_skill4ID", out partner.Char_skill4ID);
            dt.Read("Char_skill5ID", out partner.Char_skill5ID);
            dt.Read("Char_TalkStWar", out partner.Char_TalkStWar);
            dt.Read("Char_TalkASingled", out partner.Char_TalkASingled);
            dt.Read("Char_TalkBSingled", out partner.Char_TalkBSingled);
            dt.Read("Char_TalkWinSingled", out partner.Char_TalkWinSingled);
            dt.Read("Char_TalkWinWar", out partner.Char_TalkWinWar);
            dt.Read("Char_ExpBonus", out partner.Char_ExpBonus);
            dt.Read("Char_TalkLoseWar", out partner.Char_TalkLoseWar);
            dt.Read("Char_SellMprice", out partner.Char_SellMprice);
            dt.Read("Char_SellCprice", out partner.Char_SellCprice);
            dt.Read("Char_Reincarnation_id", out partner.Char_Reincarnation_id);
            dt.Read("Char_Awake_id", out partner.Char_Awake_id);
            dt.Read("Char_Awake_id2", out partner.Char_Awake_id2);
            dt.Read("Char_Signed", out partner.Char_Signed);
            dt.Read("Char_Class2", out partner.Char_Class2);
            dt.Read("Char_Country", out partner.Char_Country);
            // Add throws on a repeated Char_id.
            m_PartnerDataMap.Add(partner.Char_id, partner);
            // Advancing here is what moves the loop on; without it the same row would be read
            // again and Add would throw on its repeated Char_id.
            dt.MoveNext();
        }
    }

    public RTPPartnerCSV GetRTPPartnerData(uint partnerID)
    {
        // An id with no row gives null instead of the exception the indexer would throw;
        // RTPPartner stores that null as it is.
        if (m_PartnerDataMap.ContainsKey(partnerID))
            return m_PartnerDataMap[partnerID];
        return null;
    }
}
