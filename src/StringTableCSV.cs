/// <summary>
/// A key and message pair, both starting as string.Empty.
/// </summary>
public class StringTableCSV
{
	public string m_Key = string.Empty;
    public string m_Message = string.Empty;
}
