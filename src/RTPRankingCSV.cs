	/// <summary>
	/// A ranking entry with a name, a type byte and a score type byte.
	/// </summary>
	public class RTPRankingCSV
	{
	public string ranking_name;
	public byte ranking_type;
	public byte ranking_scoreType;
}
