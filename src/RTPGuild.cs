/*
 * Mirrors server updates about the player's own guild into the guild panel. Every handler returns
 * at once unless Main.gPlayer.gGuild is set and is this same instance, so updates for other guilds
 * are ignored. Level, experience, next-level experience and member size are cached in private
 * fields and forwarded only when they change. The other handlers forward every update. Buff and
 * war timestamps are turned into whole seconds left, and the ten defensive post handlers all go
 * through UpdateEnemyDefPost with their post number.
 */
using UnityEngine;

public class RTPGuild : RTPGuild_Client
{
	public uint leaderUID;
	public uint assistantUID;
	public string leaderName;
	public string assistantName;
	/// <summary>
	/// Seconds until the current buff ends, set by OnUpdateBuff, and 0 once it has ended.
	/// </summary>
	public uint effectEndDeltaTime;
	/// <summary>
	/// Seconds left in the current war, set by OnUpdateWarStartTime.
	/// </summary>
	public uint warDeltaTime;
	/// <summary>
	/// These hold the last values forwarded to the panel. They start at 0, so a first update whose
	/// value is 0 is not forwarded.
	/// </summary>
	private uint lastLevel;
	private uint lastExp;
	private uint lastNextExp;
	private uint lastSize;
	private uint lastMaxSize;
	private uint lastLevelUpTime;
	/// <summary>
	/// Maps a member UID to the defensive post it holds, and members with post 0 have no entry.
	/// </summary>
	public System.Collections.Generic.Dictionary<uint, int> memberDefPosts = new System.Collections.Generic.Dictionary<uint, int>();
		
	/// <summary>
	/// Length of a war in minutes, added to the start time to get its end.
	/// </summary>
	private uint MAX_WAR_TIME_IN_MINS = 10;

	public RTPGuild()
	{
		leaderUID = 0;
		assistantUID = 0;
		leaderName = string.Empty;
		assistantName = string.Empty;
	}

	public static int buffFoodSpeedUp = 1;
	public static int buffCommandSpeedUp = 2;

	/// <summary>
	/// This is not an override, and it receives both the new and the previous post.
	/// </summary>
	public void OnUpdateGuildMemberDefPost(uint memberUID, int defPost, int lastDefPost)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}

		// Removing first lets a member change posts without Add throwing on a duplicate key.
		// Example: member 42 moving from post 3 to 0 loses its entry, and the panel still gets
		// defPost 0 with lastDefPost 3.
		if (memberDefPosts.ContainsKey(memberUID))
		{
			memberDefPosts.Remove(memberUID);
		}

		if (defPost != 0)
		{
			memberDefPosts.Add(memberUID, defPost);
		}

		if(Main.gUIManager.panelGuild != null)
		{
			Main.gUIManager.panelGuild.GuildMemberDefPostUpdate(UID, memberUID, defPost, lastDefPost);
		}
	}

	public override void OnUpdateLevel (ushort level)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
        
		// Example: a repeated level 5 after 5 is dropped, while 6 updates the cache and the panel.
		if(lastLevel != level)
		{
			lastLevel = level;

			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildLevelUpdate(UID, level);
			}
		}
	}

	public override void OnUpdateExp (uint exp)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		if(lastExp != exp)
		{
			lastExp = exp;
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildExpUpdate(UID, exp);
			}
		}
	}
	
	public override void OnUpdateNextLVexp (uint nextLVexp)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		if(lastNextExp != nextLVexp)
		{
			lastNextExp = nextLVexp;
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildNextExpUpdate(UID, nextLVexp);
			}
		}
	}

	public override void OnUpdateInfo (string info)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildInfoUpdate(UID, info);
			}
	}
	
	public override void OnUpdateAnnouncement (string announcement)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		// Also requires the stored guild's UID to equal this UID before the announcement is passed
		// on.
		if(Main.gPlayer.gGuild != null && Main.gPlayer.gGuild.UID == UID)
		{
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildAnnouncementUpdate(UID, announcement);
			}
		}
	}
	
	public override void OnUpdateElements (byte battleElement, byte element1, byte element2, byte element3, byte element4, byte element5)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildElementUpdate(UID, battleElement, element1, element2, element3, element4, element5);
			}
	}
	
	public override void OnUpdateBuff (uint buffID, uint buffEndTime)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		// buffEndTime counts seconds from the Unix epoch, and ToLocalTime treats the
		// unspecified-kind epoch as UTC. An end 300 s after Main.CurrentDateTime() gives 300, and
		// an end in the past gives 0.
		System.DateTime pointTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
		pointTime = pointTime.AddSeconds(buffEndTime).ToLocalTime();
		System.TimeSpan delta = pointTime.Subtract(Main.CurrentDateTime());
		if(delta.TotalSeconds > 0)
		{
			effectEndDeltaTime = (uint)delta.TotalSeconds;
		}
		else
		{
			effectEndDeltaTime = 0;
		}
		
				if(Main.gUIManager.panelGuild != null)
				{
					// The panel gets the seconds left, not the raw end time.
					Main.gUIManager.panelGuild.GuildBuffUpdate(UID, buffID, effectEndDeltaTime);
				}
	}
	
	public override void OnUpdateMemberSize (uint memberSize, uint memberMaxSize)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		// Forwarded when either the count or the maximum changed, and both caches are updated
		// together.
		if(lastSize != memberSize || lastMaxSize != memberMaxSize )
		{
			lastSize = memberSize;
			lastMaxSize = memberMaxSize;

			if(Main.gUIManager.panelGuild != null)
			{
				Main.gUIManager.panelGuild.GuildMemberSizeUpdate(UID, memberSize, memberMaxSize);
			}
		}
	}

	public override void OnUpdateBattlePoint (uint battlePoint, uint nextBPRecover)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}

				if(Main.gUIManager.panelGuild != null)
				{
					// Only battlePoint is passed on, and nextBPRecover is not stored.
					Main.gUIManager.panelGuild.GuildBattlePointUpdate(UID, battlePoint);
				}
	}

	public override void OnUpdateBattleInfo (uint defendGuildUID, string defendGuildName, ushort defendGuildLv)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}

				if(Main.gUIManager.panelGuild != null)
				{
					Main.gUIManager.panelGuild.GuildBattleStatusUpdate(UID, defendGuildUID, defendGuildName, defendGuildLv);
				}
	}

	public override void OnUpdateDefPost1(uint defPostID1, byte defPostSide1, string defName1, uint defLevel1, uint defRenown1)
	{
		// Each numbered handler passes its post number, 1 to 10, and drops its defPostID argument.
		UpdateEnemyDefPost(1, defPostSide1, defName1, defLevel1, defRenown1);
	}
	
	public override void OnUpdateDefPost2(uint defPostID2, byte defPostSide2, string defName2, uint defLevel2, uint defRenown2)
	{
		UpdateEnemyDefPost(2, defPostSide2, defName2, defLevel2, defRenown2);
	}
	
	public override void OnUpdateDefPost3(uint defPostID3, byte defPostSide3, string defName3, uint defLevel3, uint defRenown3)
	{
		UpdateEnemyDefPost(3, defPostSide3, defName3, defLevel3, defRenown3);
	}
	
	public override void OnUpdateDefPost4(uint defPostID4, byte defPostSide4, string defName4, uint defLevel4, uint defRenown4)
	{
		UpdateEnemyDefPost(4, defPostSide4, defName4, defLevel4, defRenown4);
	}
	
	public override void OnUpdateDefPost5(uint defPostID5, byte defPostSide5, string defName5, uint defLevel5, uint defRenown5)
	{
		UpdateEnemyDefPost(5, defPostSide5, defName5, defLevel5, defRenown5);
	}
	
	public override void OnUpdateDefPost6(uint defPostID6, byte defPostSide6, string defName6, uint defLevel6, uint defRenown6)
	{
		UpdateEnemyDefPost(6, defPostSide6, defName6, defLevel6, defRenown6);
	}
	
	public override void OnUpdateDefPost7(uint defPostID7, byte defPostSide7, string defName7, uint defLevel7, uint defRenown7)
	{
		UpdateEnemyDefPost(7, defPostSide7, defName7, defLevel7, defRenown7);
	}
	
	public override void OnUpdateDefPost8(uint defPostID8, byte defPostSide8, string defName8, uint defLevel8, uint defRenown8)
	{
		UpdateEnemyDefPost(8, defPostSide8, defName8, defLevel8, defRenown8);
	}
	
	public override void OnUpdateDefPost9(uint defPostID9, byte defPostSide9, string defName9, uint defLevel9, uint defRenown9)
	{
		UpdateEnemyDefPost(9, defPostSide9, defName9, defLevel9, defRenown9);
	}
	
	public override void OnUpdateDefPost10(uint defPostID10, byte defPostSide10, string defName10, uint defLevel10, uint defRenown10)
	{
		UpdateEnemyDefPost(10, defPostSide10, defName10, defLevel10, defRenown10);
	}

	public override void OnUpdateWarStartTime (uint warStartTime)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}

		System.DateTime pointTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
		pointTime = pointTime.AddSeconds(warStartTime).ToLocalTime();
		
		// The war ends at start plus MAX_WAR_TIME_IN_MINS. Example: a war that started 4 minutes
		// ago ends 6 minutes from now, so warDeltaTime becomes 360, while a finished war keeps the
		// 0 set below.
		System.DateTime endTime = pointTime.AddMinutes(MAX_WAR_TIME_IN_MINS);
		warDeltaTime = 0;
		
		if (endTime > Main.CurrentDateTime())
		{
			System.TimeSpan delta  = endTime.Subtract(Main.CurrentDateTime());
			warDeltaTime = (uint)delta.TotalSeconds;
		}

		if(Main.gUIManager.panelGuild != null)
		{
			Main.gUIManager.panelGuild.GuildWarTimeUpdate(UID, warDeltaTime);
		}
	}
	
	/// <summary>
	/// Shared by the ten defensive post handlers. It applies the same ownership check before
	/// passing the post number and details to the panel.
	/// </summary>
	private void UpdateEnemyDefPost(int defPost, byte defPostSide, string defName, uint defLevel, uint defRenown)
	{
		if(Main.gPlayer == null || Main.gPlayer.gGuild == null || this != Main.gPlayer.gGuild)
		{
			return;
		}
		
		if(Main.gUIManager.panelGuild != null)
		{
			Main.gUIManager.panelGuild.GuildEnemyStrongholdUpdate(UID, defPost, defPostSide, defName, defLevel, defRenown);
		}
	}
}
