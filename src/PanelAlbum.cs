using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The album: one albumShot per card group of the card-list rewards the player holds, kept by
/// cardGroup_id so that a group's own updates refresh its shot.
/// </summary>
public class PanelAlbum : MonoBehaviour
{
	public Dictionary<uint, albumShot> sAlbumShotMap = new Dictionary<uint, albumShot>();
	public GameObject shotList;
	private NetGroup shownGroup;

	/// <summary>
	/// The rewards come as a whole group (Player.CB_SynCardListRewardGrp), so the shots are made
	/// anew whenever the player holds a group other than the one shown.
	/// </summary>
	void Update()
	{
		NetGroup rewardGrp = Main.gPlayer.cardListRewardGrp;
		if (rewardGrp == null || rewardGrp == shownGroup)
		{
			return;
		}
		shownGroup = rewardGrp;
		Common.DestroyChildren(shotList.transform);
		sAlbumShotMap.Clear();
		for (int i = 0; i < rewardGrp.GetCount(); i++)
		{
			RTPCardListReward reward = (RTPCardListReward)rewardGrp.GetChild(i);
			GameObject shotGO = new GameObject("albumShot" + reward.cardGroup_id);
			shotGO.transform.parent = shotList.transform;
			albumShot shot = shotGO.AddComponent<albumShot>();
			shot.SetData(reward);
			sAlbumShotMap.Add(reward.cardGroup_id, shot);
		}
	}
}
