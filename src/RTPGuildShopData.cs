using System.Collections.Generic;

/// <summary>
/// Guild shop table keyed by item_id.
/// </summary>
public class RTPGuildShopData
{
    private Dictionary<uint, RTPGuildShopCSV> m_GuildShopMap = new Dictionary<uint, RTPGuildShopCSV>();

    public RTPGuildShopData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Returns the live dictionary, in the file's order.
    /// </summary>
    public Dictionary<uint, RTPGuildShopCSV> GetGuildShopMap()
    {
        return m_GuildShopMap;
    }

    /// <summary>
    /// Stops at the first empty line; a repeated item_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPGuildShopCSV product = new RTPGuildShopCSV();
            dt.Read("item_id", out product.item_id);
            dt.Read("product_id", out product.product_id);
            dt.Read("item_name", out product.item_name);
            dt.Read("item_status", out product.item_status);
            dt.Read("item_desc", out product.item_desc);
            dt.Read("item_price", out product.item_price);
            dt.Read("item_cropsLv", out product.item_cropsLv);
            dt.Read("item_CDHour", out product.item_CDHour);
            dt.Read("item_iconID", out product.item_iconID);
            // Add throws on a repeated item_id.
            m_GuildShopMap.Add(product.item_id, product);
            dt.MoveNext();
        }
    }
}
