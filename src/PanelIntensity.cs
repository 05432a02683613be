using UnityEngine;

/// <summary>
/// The intensify page: the main card being strengthened and the sacrifice card fed to it.
/// PanelIntensifyAnim plays the result and hands back with AnimationCompleted.
/// </summary>
public class PanelIntensity : MonoBehaviour
{
	public SingleCard mainCard;
	public SingleCard sacrificeCard;
	public UILabel labelGreatSuccessEvent;
	/// <summary>
	/// Set while the main card is up for a transform awake, whose result has a second page.
	/// </summary>
	public bool isTransformAwakeCard;
	/// <summary>
	/// The scene's main card slot; mainCard stays null until a card is chosen into it.
	/// </summary>
	private SingleCard mainCardSlot;

	void Awake()
	{
		mainCardSlot = mainCard;
		mainCard = null;
	}

	/// <summary>
	/// A card picked from the card list: the main card while there is none, else the sacrifice.
	/// </summary>
	public void PickCard(RTPPartner partnerInfo, RTPItem itemInfo)
	{
		if (mainCard != null)
		{
			ChangeSacrificeCard(partnerInfo, itemInfo);
			return;
		}
		mainCard = mainCardSlot;
		mainCard.partnerInfo = partnerInfo;
		mainCard.ItemInfo = itemInfo;
		mainCard.showOutlook();
	}

	/// <summary>
	/// Puts a partner or an item card in the sacrifice slot; both null empty it.
	/// </summary>
	public void ChangeSacrificeCard(RTPPartner partnerInfo, RTPItem itemInfo)
	{
		sacrificeCard.partnerInfo = partnerInfo;
		sacrificeCard.ItemInfo = itemInfo;
		sacrificeCard.showOutlook();
	}

	/// <summary>
	/// The result has been seen: it closes, the spent sacrifice leaves its slot and the main card
	/// shows its new level.
	/// </summary>
	public void AnimationCompleted()
	{
		Main.gUIManager.panelIntensifyAnimGO.SetActive(false);
		ChangeSacrificeCard(null, null);
		mainCard.needUpdate = true;
	}

	/// <summary>
	/// While open the page follows the events' start and end. The host and the tests build the
	/// scene before Main starts, so when the page first opens Main may not have made gGlobal yet.
	/// </summary>
	void OnEnable()
	{
		Player.gameEventStartEvent += ShowGreatSuccessEvent;
		Player.gameEventEndEvent += ShowGreatSuccessEvent;
		if (Main.gGlobal != null)
		{
			ShowGreatSuccessEvent((uint)RTPEventType.RTPEventType_GreatSuccessUp);
		}
	}

	void OnDisable()
	{
		Player.gameEventStartEvent -= ShowGreatSuccessEvent;
		Player.gameEventEndEvent -= ShowGreatSuccessEvent;
	}

	/// <summary>
	/// Any event's start or end shows again whether the great-success event, the one intensifying
	/// concerns, runs.
	/// </summary>
	private void ShowGreatSuccessEvent(uint eventType)
	{
		bool running = Main.gPlayer.isEventProcessing((uint)RTPEventType.RTPEventType_GreatSuccessUp);
		labelGreatSuccessEvent.text = running ? Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_EVENT_GREAT_SUCCESS_UP") : string.Empty;
	}
}
