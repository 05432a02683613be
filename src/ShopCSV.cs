/// <summary>
/// A shop entry with index, page, icon file, name, description, attribute, type and price. Its
/// strings start as string.Empty rather than null.
/// </summary>
public class ShopCSV
{
    public uint m_CSVIndex;
    public uint m_chargeshop_page;
    public string m_icon_file = string.Empty;
    public string m_name = string.Empty;
    public string m_desc = string.Empty;
    public string m_attribute = string.Empty;
    public uint m_type;
    public uint m_price;

}
