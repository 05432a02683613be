using UnityEngine;
using Dradenia.Network;

/// <summary>
/// A page of guilds found by a search, marking the guild the player has applied to.
/// </summary>
public class PanelGuildList : MonoBehaviour
{
	public UILabel labelRank;
	public UILabel labelTotalSize;
	public Transform guildList;

	public void SetupList(uint iRank, uint iTotalSize, NetGroup guildGrp, uint iCurApplyUID)
	{
		labelRank.text = iRank.ToString();
		labelTotalSize.text = iTotalSize.ToString();
		Common.DestroyChildren(guildList);
		for (int i = 0; i < guildGrp.GetCount(); i++)
		{
			RTPGuild guild = (RTPGuild)guildGrp.GetChild(i);
			string text = PanelGuild.GuildText(guild);
			if (guild.UID == iCurApplyUID)
			{
				text = text + " " + Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_GUILD_LIST_APPLIED");
			}
			Common.AddLabelRow(guildList, "guild", text);
		}
	}
}
