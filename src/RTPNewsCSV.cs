/// <summary>
/// A news entry: its title, content and picture, and three button type bytes.
/// </summary>
public class RTPNewsCSV
{
	public string title;
	public string Content;
	public string Pic;
	public byte ButtonType1;
	public byte ButtonType2;
	public byte ButtonType3;
}
