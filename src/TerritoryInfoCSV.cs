/// <summary>
/// A territory row. MapData.ReadCSV sets its UID, name, icon, street battle, bonus and district
/// code, and leaves the other strings as string.Empty.
/// </summary>
public class TerritoryInfoCSV
{
    public uint UID;
    public string m_Name = string.Empty;
    public string m_TerritoryIcon = string.Empty;
    public string m_Icon = string.Empty;
    public string m_street_battle = string.Empty;
    public string m_territory_type = string.Empty;
    public string m_battle_filename = string.Empty;
    public string m_gift_set = string.Empty;
    public int m_Bonus;
    public uint m_DistrictCode;

}
