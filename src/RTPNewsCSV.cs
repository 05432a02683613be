/// <summary>
/// The type is named RTPNewsCSV; search for that rather than the file name.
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
