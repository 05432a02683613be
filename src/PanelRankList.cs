/*
 * Shows a paged ranking leaderboard. The ranking entry chosen by rankIndex from the ranking CSV
 * data decides which server ranking is requested and which player stat appears as the self value.
 * GetRankList sends the request and shows a waiting panel. SetupList receives the reply, hides
 * that panel, rebuilds the grid rows, scrolls the list back to its start and fills the page,
 * update-time and self-rank labels. Update polls the account every frame and refreshes the self
 * value and head icon only when they change.
 */
using System;
using UnityEngine;
using Dradenia.Network;
using RPGNetwork;

public class PanelRankList : MonoBehaviour
{
	public GameObject dragGO;
	public GameObject gridElementsGO;
	
	public UIGrid gridElements;
	public GOButton btnOtherRanking;
	public UILabel lblPage;
	public UILabel lblLastUpdateTime;
	public UILabel lblSelfRank;
	public UILabel lblSelfName;
	public UILabel lblSelfValue;
	public UITexture textureSelf;
	public UITexture textureShadow;
	
	public UILabel lblRankTypeHeader;
	public UILabel lblOtherRankingButton;
	public UILabel lblTopRankButton;
	public UILabel lblSelfRankButton;
	public UILabel lblLastUpdateTimeHeader;
	public UILabel lblSelfValueHeader;
	
	public int recordNum = 0;
	
	/// <summary>
	/// Captured in Awake so that SetupList can scroll the list back to its starting position after
	/// each rebuild.
	/// </summary>
	private Vector3 origDragPosition;
	private Vector4 origDragClipRange;
	
	/// <summary>
	/// First rank of the current page, as reported by the last reply; the paging methods step from
	/// it.
	/// </summary>
	private uint searchRank = 0;
	private uint maxRank = 0;
	private uint lastHeadIcon = 0;
	/// <summary>
	/// Unix seconds of the last server update, taken from the latest reply; OnEnable compares it
	/// with the current time.
	/// </summary>
	private uint lastUpdateTime = 0;
	private uint lastValue = 0;
	/// <summary>
	/// Index into the ranking CSV entries, cycled by onOtherRankingClick.
	/// </summary>
	private byte rankIndex = 0;
	/// <summary>
	/// Type sent with the latest request; SetupList drops replies whose type differs.
	/// </summary>
	private byte rankType = 0;
	/// <summary>
	/// Guild point from the latest reply, used as the self value for guild_point rankings.
	/// </summary>
	private uint playerGuildPoint = 0;
	
	private RTPRankingCSV rankingData = null;
	
	void Awake()
	{
		origDragPosition = dragGO.transform.localPosition;
		origDragClipRange = dragGO.GetComponent<UIPanel>().clipRange;
		
		btnOtherRanking.onButtonClick = new GOButton.OnButtonClick(onOtherRankingClick);
	}
	
	void Start()
	{
		lblRankTypeHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_TOTAL_RENOW_HEADER");
		lblOtherRankingButton.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_OTHER_RANKING_BUTTON");
		lblTopRankButton.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_TOP_RANK_BUTTON");
		lblSelfRankButton.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_SELF_RANK_BUTTON");
		lblLastUpdateTimeHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_LAST_UPDATE_TIME_HEADER");
		
		// Update rewrites the self-value label only when the watched value differs from lastValue.
		lastValue = 0;
		
		// Loaded before UpdateRankingListDisplay, which reads its name and score type.
		rankingData = Main.gGlobal.gCSVManager.m_rtpRankingData.GetRanking(rankIndex);
		
		UpdateRankingListDisplay();
	}
	
	void Update()
	{
		if ((Main.gPlayer == null) || (Main.gPlayer.gAccount == null))
			return;
		
		if(rankingData == null)
			return;
		
		// Only the branch for the current score type runs, and each writes the label only on
		// change.
		if((RankValueType)rankingData.ranking_scoreType == RankValueType.renow)
		{
			if(lastValue != Main.gPlayer.gAccount.renown)
			{
				lastValue = Main.gPlayer.gAccount.renown;
				lblSelfValue.text = lastValue.ToString();
			}
		}
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.point)
		{
			if(lastValue != Main.gPlayer.gAccount.point)
			{
				lastValue = Main.gPlayer.gAccount.point;
				lblSelfValue.text = lastValue.ToString();
			}
		}
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.event_renow)
		{
			if(lastValue != Main.gPlayer.gAccount.eventRenown)
			{
				lastValue = Main.gPlayer.gAccount.eventRenown;
				lblSelfValue.text = lastValue.ToString();
			}
		}
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.chain_point)
		{
			if(lastValue != Main.gPlayer.gAccount.chainPoint)
			{
				lastValue = Main.gPlayer.gAccount.chainPoint;
				lblSelfValue.text = lastValue.ToString();
			}
		}
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.guild_point)
		{
			// This value comes from the last SetupList reply rather than from the account.
			if(lastValue != playerGuildPoint)
			{
				lastValue = playerGuildPoint;
				lblSelfValue.text = playerGuildPoint.ToString();
			}
		}
		
		// The picture is reloaded only when the icon ID changes, and the same image fills both the
		// portrait and its shadow texture.
		if (lastHeadIcon != Main.gPlayer.gAccount.headIconID)
		{
			lastHeadIcon = Main.gPlayer.gAccount.headIconID;
			
			RTPPartnerCSV rtpPartner = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(lastHeadIcon);
			if (rtpPartner != null)
			{
				Main.gImgManager.LoadPic(ImageManager.imagePath, rtpPartner.Char_PicID + ".png", textureSelf);
				Main.gImgManager.LoadPic(ImageManager.imagePath, rtpPartner.Char_PicID + ".png", textureShadow);
			}
		}
	}
	
	void OnEnable()
	{
		// Refreshes when the last update is at least an hour old, for example 59 minutes gives no
		// request. While lastUpdateTime is 0 the origin is 1970, so the first enable always
		// requests.
		DateTime origDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		origDate = origDate.AddSeconds(lastUpdateTime).ToLocalTime();
		TimeSpan duration = Main.CurrentDateTime().Subtract(origDate);
		if (duration.Days > 0 || duration.Hours > 0)
		{
			GetRankList(0);
		}
	}
	
	/// <summary>
	/// The self-rank button passes 0 and the top-rank button passes 1; other values come from
	/// paging.
	/// </summary>
	public void GetRankList(uint rank)
	{
		// OnEnable can run before Start has loaded rankingData, so it is loaded here when needed.
		if(rankingData == null)
			rankingData = Main.gGlobal.gCSVManager.m_rtpRankingData.GetRanking(rankIndex);
		
		// Remembered so that SetupList can match the reply to this request.
		rankType = rankingData.ranking_type;
		
		Main.gPlayer.GetRankingList(rankType, rank);
		Main.ShowWaitingPanel(5, string.Empty);
	}
	
	public void GetSelfRankList()
	{
		GetRankList(0);
	}
	
	public void GetTopRankList()
	{
		GetRankList(1);
	}
	
	public void GetNextRankList()
	{
		// Steps forward 10 ranks without passing the total size; for example, searchRank 91 with
		// maxRank 96 gives 96.
		uint rank = (uint)Mathf.Min(maxRank, searchRank+10);
		GetRankList(rank);
	}
	
	public void GetPerviousRankList()
	{		
		// Cast to int so the subtraction can go below zero before clamping; for example,
		// searchRank 5 gives -5, which becomes 1.
		uint rank = (uint)Mathf.Max(1, ((int)searchRank)-10);
		GetRankList(rank);
	}

	public void SetupList(byte iType, uint iCurRanking, uint iLastUpdateTime, uint iRanking, uint iTotalSize, Dradenia.Network.NetGroup rankGroup, uint guildPoint)
	{
		// A reply for another ranking type is ignored, and the waiting panel stays open.
		if (iType != rankType)
			return;
		
		Main.HideWaitingPanel();
		
		playerGuildPoint = guildPoint;
		searchRank = iRanking;
		maxRank = iTotalSize;
		lastUpdateTime = iLastUpdateTime;
		
		// Destroy is deferred, so detaching the rows stops Reposition from still laying out the
		// destroyed rows.
		Common.DestroyChildren(gridElements.transform);
		gridElements.transform.DetachChildren();
		gridElements.Reposition();
		
		// Type 3 lists guilds and the other types list accounts; apart from the row type, both
		// branches are the same.
		if(iType != 3)
		{
			for (int i = 0; i < rankGroup.GetCount(); i++)
			{
				RTPAccount account = (RTPAccount)rankGroup.GetChild(i);
				// Entries with an empty nickname get no row, but recordNum still counts them.
				if (account.nickName.Length > 0)
				{
					OneRankingInfo info = OneRankingInfo.InitMenu(gridElementsGO);
					// Displayed rank is the page start plus the index; for example, iRanking 21
					// and i 2 give 23.
					info.SetRankingInfo(rankingData.ranking_scoreType, (uint)(i + (long)iRanking), account, null);
				}
			}
			
			recordNum = rankGroup.GetCount();
			
			// move list back to origin
			dragGO.transform.localPosition = origDragPosition;
			dragGO.GetComponent<UIPanel>().clipRange	= origDragClipRange;
			
			// This will help us reposition everything in the grid in the intended order
			gridElements.Reposition();
			
			// Unix seconds are shown as a local date and a local time on two lines.
			DateTime origDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			origDate = origDate.AddSeconds(iLastUpdateTime).ToLocalTime();
			lblLastUpdateTime.text = origDate.ToShortDateString()+"\n"+origDate.ToShortTimeString();

			lblPage.text = string.Format("{0} / {1}", iRanking, iTotalSize);
			// An iCurRanking of 0 means the player is not ranked, so the out-of-range message is
			// shown with the total size.
			lblSelfRank.text = iCurRanking == 0 ? string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_OUT_OF_RANGE"), iTotalSize) : string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_RANK"), iCurRanking);
			lblSelfName.text = Main.gPlayer.gAccount.nickName;
		}
		else
		{
			for (int i = 0; i < rankGroup.GetCount(); i++)
			{
				RTPGuild guild = (RTPGuild)rankGroup.GetChild(i);
				// Guilds with an empty name get no row.
				if (guild.name.Length > 0)
				{
					OneRankingInfo info = OneRankingInfo.InitMenu(gridElementsGO);
					info.SetRankingInfo(rankingData.ranking_scoreType, (uint)(i + (long)iRanking), null, guild);
				}
			}
			
			recordNum = rankGroup.GetCount();
			
			// move list back to origin
			dragGO.transform.localPosition = origDragPosition;
			dragGO.GetComponent<UIPanel>().clipRange	= origDragClipRange;
			
			// This will help us reposition everything in the grid in the intended order
			gridElements.Reposition();
			
			DateTime origDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			origDate = origDate.AddSeconds(iLastUpdateTime).ToLocalTime();
			lblLastUpdateTime.text = origDate.ToShortDateString()+"\n"+origDate.ToShortTimeString();

			lblPage.text = string.Format("{0} / {1}", iRanking, iTotalSize);
			lblSelfRank.text = iCurRanking == 0 ? string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_OUT_OF_RANGE"), iTotalSize) : string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_RANK"), iCurRanking);
			lblSelfName.text = Main.gPlayer.gAccount.nickName;
		}
	}
	
	public void onOtherRankingClick()
	{
		// Wraps to 0 after the last ranking entry.
		rankIndex++;
		
		if(rankIndex >= Main.gGlobal.gCSVManager.m_rtpRankingData.RankingCount())
			rankIndex = 0;
		
		rankingData = Main.gGlobal.gCSVManager.m_rtpRankingData.GetRanking(rankIndex);
		
		// Headers switch to the new ranking before the request, so they are already updated while
		// the player waits.
		UpdateRankingListDisplay();
		
		GetRankList(0);
	}
	
	/// <summary>
	/// A score type outside the five handled leaves the previous self-value header text.
	/// </summary>
	private void UpdateRankingListDisplay()
	{
		lblRankTypeHeader.text = rankingData.ranking_name;
		
		if((RankValueType)rankingData.ranking_scoreType == RankValueType.renow)
			lblSelfValueHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_SELF_RENOW_HEADER");
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.point)
			lblSelfValueHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_SELF_POINT_HEADER");
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.event_renow)
			lblSelfValueHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_SELF_EVENT_RENOW_HEADER");
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.chain_point)
			lblSelfValueHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_SELF_CHAIN_POINT_HEADER");
		else if((RankValueType)rankingData.ranking_scoreType == RankValueType.guild_point)
			lblSelfValueHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_RANKING_PAGE_GUILD_POINT_HEADER");
	}
}
