using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of guild members to pick a defence post's guard from: one row per member of
/// Main.gPlayer.sGuildMemberMap.
/// </summary>
public class PanelGuildSelectGuardList : MonoBehaviour
{
	public Transform memberList;

	private Dictionary<uint, UILabel> memberRows = new Dictionary<uint, UILabel>();

	/// <summary>
	/// Adds the member's row, or shows the member again when the row is there.
	/// </summary>
	public void AddMember(RTPGuildMember member)
	{
		UILabel row;
		if (memberRows.TryGetValue(member.memberUID, out row))
		{
			row.text = PanelGuild.MemberText(member);
		}
		else
		{
			memberRows.Add(member.memberUID, Common.AddLabelRow(memberList, "guard" + member.memberUID, PanelGuild.MemberText(member)));
		}
	}

	public void DeleteMember(uint memberUID)
	{
		UILabel row;
		if (memberRows.TryGetValue(memberUID, out row))
		{
			Destroy(row.gameObject);
			memberRows.Remove(memberUID);
		}
	}

	public void SetupList()
	{
		Common.DestroyChildren(memberList);
		memberRows.Clear();
		foreach (RTPGuildMember member in Main.gPlayer.sGuildMemberMap.Values)
		{
			AddMember(member);
		}
	}

	public void hidePanel()
	{
		gameObject.SetActive(false);
	}
}
