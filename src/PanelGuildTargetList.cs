using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The guilds the player's guild may declare war on.
/// </summary>
public class PanelGuildTargetList : MonoBehaviour
{
	public Transform guildList;

	public void SetupList(NetGroup targetGuildList)
	{
		Common.DestroyChildren(guildList);
		for (int i = 0; i < targetGuildList.GetCount(); i++)
		{
			Common.AddLabelRow(guildList, "target", PanelGuild.GuildText((RTPGuild)targetGuildList.GetChild(i)));
		}
	}

	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
