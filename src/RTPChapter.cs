/*
 * Forwards a chapter's completion and first activation time to the mission panel while that panel
 * is open.
 */
using UnityEngine;

public class RTPChapter : RTPChapter_Client
{
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	public override void OnUpdateHasFinished (byte hasFinished)
	{
		if (Main.gUIManager.panelMission != null)
		{
			Main.gUIManager.panelMission.RefreshCanDoButton();

			// Passes this chapter's id together with the raw completion byte.
			Main.gUIManager.panelMission.UpdateChapterStatus (chapter_id,hasFinished);
		}
	}
	
	public override void OnUpdateFirstActivateTime (uint firstActivateTime)
	{
		if (Main.gUIManager.panelMission != null)
		{
			//之前没有激活过的章节收到服务器激活时间
			//而且相关的界面处于打开的状态
			Main.gUIManager.panelMission.SetChapterResetTime (firstActivateTime,chapter_id);
		}

	}

}
