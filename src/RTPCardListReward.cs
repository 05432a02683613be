/*
 * Refreshes the album entry for this reward's card group whenever its count or last reward count
 * changes.
 */
using UnityEngine;

public class RTPCardListReward : RTPCardListReward_Client
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public override void OnUpdateCount (ushort count)
	{
		if (Main.gUIManager.panelAlbum != null)
		{
			// Only groups already present in sAlbumShotMap are refreshed, and the whole object is
			// passed so the shot can read every field.
			if (Main.gUIManager.panelAlbum.sAlbumShotMap.ContainsKey(this.cardGroup_id))
			{
				albumShot tmpAlbumShot = Main.gUIManager.panelAlbum.sAlbumShotMap[this.cardGroup_id];
				tmpAlbumShot.SetData(this);
			}
		}
	}
	
	public override void OnUpdateLastRewardCount (ushort lastRewardCount)
	{
		if (Main.gUIManager.panelAlbum != null)
		{
			if (Main.gUIManager.panelAlbum.sAlbumShotMap.ContainsKey(this.cardGroup_id))
			{
				albumShot tmpAlbumShot = Main.gUIManager.panelAlbum.sAlbumShotMap[this.cardGroup_id];
				tmpAlbumShot.SetData(this);
			}
		}
	}
}
