/// <summary>
/// Holds a title, content, picture name and three button type bytes.
/// </summary>
public class RTPNewbiesCSV
{
	public string title;
	public string Content;
	public string Pic;
	public byte ButtonType1;
	public byte ButtonType2;
	public byte ButtonType3;
}
