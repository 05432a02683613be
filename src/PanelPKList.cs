using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The players the player may fight: one row per account of the group, nickname and level.
/// </summary>
public class PanelPKList : MonoBehaviour
{
	public GameObject playerList;

	public void InitMenu(NetGroup players)
	{
		Common.DestroyChildren(playerList.transform);
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PK_LIST_ROW");
		for (int i = 0; i < players.GetCount(); i++)
		{
			RTPAccount player = (RTPAccount)players.GetChild(i);
			Common.AddLabelRow(playerList.transform, "pkPlayer", string.Format(format, player.nickName, player.LV));
		}
	}
}
