using UnityEngine;
using RPGNetwork;

/// <summary>
/// One row of the ranking list: the rank, the name and the value the ranking counts, for a player
/// account or for a guild.
/// </summary>
public class OneRankingInfo : MonoBehaviour
{
	public UILabel labelRank;
	public UILabel labelName;
	public UILabel labelValue;

	/// <summary>
	/// Adds a new row object under parent (the list's grid) and returns its script.
	/// </summary>
	public static OneRankingInfo InitMenu(GameObject parent)
	{
		GameObject row = new GameObject("OneRankingInfo");
		row.transform.parent = parent.transform;
		return row.AddComponent<OneRankingInfo>();
	}

	/// <summary>
	/// account is null on a guild row, guild null on an account row.
	/// </summary>
	public void SetRankingInfo(byte scoreType, uint rank, RTPAccount account, RTPGuild guild)
	{
		labelRank.text = rank.ToString();
		if (account == null)
		{
			labelName.text = guild.name;
			// A guild ranks by its exp, which its members' guild points raise.
			labelValue.text = guild.exp.ToString();
		}
		else
		{
			labelName.text = account.nickName;
			labelValue.text = AccountScore(scoreType, account);
		}
	}

	/// <summary>
	/// The account's value for the score type, as PanelRankList shows the player's own; the guild
	/// score (4) is not the account's, so it shows none.
	/// </summary>
	private static string AccountScore(byte scoreType, RTPAccount account)
	{
		switch ((RankValueType)scoreType)
		{
			case RankValueType.renow: return account.renown.ToString();
			case RankValueType.point: return account.point.ToString();
			case RankValueType.event_renow: return account.eventRenown.ToString();
			case RankValueType.chain_point: return account.chainPoint.ToString();
			default: return string.Empty;
		}
	}
}
