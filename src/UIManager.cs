using UnityEngine;

/// <summary>
/// The UI root's script: one field per panel (and per panel's GameObject where the code shows or
/// hides it), filled by the scene, the flags the handlers share, and the message line.
/// </summary>
public class UIManager : MonoBehaviour
{
	public bool canShowPopup = true;
	public bool needShowBattle = false;
	public bool canUpdateAccount = true;

	public BattleScene battleScene;
	public PanelPKpredict panelPKpredict;
	public GameObject panelPKpredictGO;
	public PanelPKResult panelPKResult;
	public GameObject panelPKResultGO;
	public PanelMission panelMission;
	public GameObject panelMissionGO;
	public PanelCard panelCard;
	public GameObject panelCardGO;
	public PanelIntensity panelIntensity;
	public GameObject panelIntensityGO;
	public PanelChangeName panelChangeName;
	public GameObject panelChangeNameGO;
	public PanelDayLogin panelDayLogin;
	public GameObject panelDayLoginGO;
	public PanelNewMail panelNewMail;
	public GameObject panelNewMailGO;
	public PanelMailContent panelMailContent;
	public GameObject panelMailContentGO;
	public PanelFriendDetail panelFriendDetail;
	public GameObject panelFriendDetailGO;
	public PanelMainPartner panelMainPartner;
	public GameObject panelMainPartnerGO;
	public PanelGuild panelGuild;
	public GameObject panelGuildGO;
	public PanelGuildSelectGuardList panelGuildSelectGuardList;
	public GameObject panelGuildSelectGuardListGO;
	public PanelGuildList panelGuildList;
	public GameObject panelGuildListGO;
	public PanelGuildTargetList panelGuildTargetList;
	public GameObject panelGuildTargetListGO;
	public PanelGuildCreate panelGuildCreate;
	public GameObject panelGuildCreateGO;
	public PanelGuildJoinRequestPop panelGuildJoinRequestPop;
	public GameObject panelGuildJoinRequestPopGO;
	public PanelGuildModifyAnno panelGuildModifyAnno;
	public GameObject panelGuildModifyAnnoGO;
	public PanelGuildModifyDesc panelGuildModifyDesc;
	public GameObject panelGuildModifyDescGO;
	public PanelGuildConfirmWar panelGuildConfirmWar;
	public GameObject panelGuildConfirmWarGO;
	public PanelBossDetail panelBossDetail;
	public GameObject panelBossDetailGO;
	public PanelBossHelp panelBossHelp;
	public GameObject panelBossHelpGO;
	public PanelCountryWarBossDetail panelCountryWarBossDetail;
	public GameObject panelCountryWarBossDetailGO;
	public PanelIntensifyAnim panelIntensifyAnim;
	public GameObject panelIntensifyAnimGO;
	public PanelUpperInfo panelUpperInfo;
	public PanelMessage panelMessage;
	public PanelPKList panelPKList;
	public PanelBreakFormation panelBreakFormation;
	public PanelTutorial panelTutorial;
	public PanelAlbum panelAlbum;
	public PanelPartnerDetail panelPartnerDetail;
	public PanelSystemSetting panelSystemSetting;
	public PanelMailList panelMailList;
	public PanelFriendList panelFriendList;
	public PanelMarket panelMarket;
	public PanelCopperShop panelCopperShop;
	public PanelFormation panelFormation;
	public PanelBossList panelBossList;
	public PanelDungeon panelDungeon;
	public PanelDungeonPointAllocation panelDungeonPointAllocation;
	public PanelCountryWar panelCountryWar;
	public PanelRankList panelRankList;
	public PanelWait panelWait;
	public PanelPopUpBox panelPopUpBox;
	public PanelPopupGetItemAnim panelPopupGetItemAnim;
	public GameObject panellAllBattleGO;
	/// <summary>
	/// The scrolling message line, which shows the server's broadcasts.
	/// </summary>
	public UILabel labelHorseLight;

	/// <summary>
	/// The main panel on screen, which SwapPanel hides when it shows another.
	/// </summary>
	private GameObject currentPanelGO;
	/// <summary>
	/// When the message line shows its next message, and the count of looping ones shown so far.
	/// </summary>
	private float nextHorseLightTime;
	private int horseLightLoopIndex;

	/// <summary>
	/// Every three seconds the message line shows the next one-shot broadcast, taking it off
	/// horseLightMsgList; when there is none, the next of horseLightMsgListLoop, over and over.
	/// </summary>
	void Update()
	{
		if (Time.time < nextHorseLightTime)
		{
			return;
		}
		nextHorseLightTime = Time.time + 3;
		if (Main.gGlobal.horseLightMsgList.Count > 0)
		{
			labelHorseLight.text = Main.gGlobal.horseLightMsgList[0];
			Main.gGlobal.horseLightMsgList.RemoveAt(0);
		}
		else if (Main.gGlobal.horseLightMsgListLoop.Count > 0)
		{
			labelHorseLight.text = Main.gGlobal.horseLightMsgListLoop[horseLightLoopIndex++ % Main.gGlobal.horseLightMsgListLoop.Count];
		}
	}

	public void SwapPanel(GameObject panelGO)
	{
		if (currentPanelGO != null && currentPanelGO != panelGO)
		{
			currentPanelGO.SetActive(false);
		}
		panelGO.SetActive(true);
		currentPanelGO = panelGO;
	}
}
