using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The card list: the partner and item cards the player holds, a page at a time, as SetupCardList
/// asks, and how many of the player's partner and item slots are used.
/// </summary>
public class PanelCard : MonoBehaviour
{
	public const int CARDS_PER_PAGE = 8;
	/// <summary>
	/// The panel the back button returns to.
	/// </summary>
	public GameObject preUIPanel;
	public GameObject cardList;
	public UILabel labelSelect;
	public UILabel labelPage;
	public UILabel labelPartnerSlot;
	public UILabel labelItemSlot;
	private uint targetUID;
	private uint targetPartnerId;
	private int curPage = 1;

	/// <summary>
	/// A target partner id lists only the other cards of that partner, the target card (targetUID)
	/// left out, and no items; 0 lists every card. The mode, show type and item kind have one value
	/// each (INTENSIFY, every rarity, no item kind), so they leave the list as it is.
	/// </summary>
	public void SetupCardList(bool isMultiChoice, uint targetUID, uint targetPartnerId, int numberCanEquip, CardListModeEnum listMode, CardListShowTypeEnum showType, CardListSpecifiedItemTypeEnum specifiedItem)
	{
		this.targetUID = targetUID;
		this.targetPartnerId = targetPartnerId;
		labelSelect.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CARD_LIST_SELECT"), isMultiChoice ? numberCanEquip : 1);
	}

	/// <summary>
	/// Pages count from 1; a page past the last shows the last.
	/// </summary>
	public void RefreshMenu(int page)
	{
		string format = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CARD_LIST_ROW");
		// Each row: its object name, its text and the card it picks.
		List<(string name, string text, RTPPartner partner, RTPItem item)> cards = new List<(string, string, RTPPartner, RTPItem)>();
		foreach (RTPPartner partner in Main.gPlayer.sPartnerMap.Values)
		{
			if (targetPartnerId == 0 || (partner.partner_id == targetPartnerId && partner.UID != targetUID))
			{
				cards.Add(("card" + partner.UID, string.Format(format, partner.partnerCsvInfo.Char_Name, partner.LV), partner, null));
			}
		}
		if (targetPartnerId == 0)
		{
			foreach (RTPItem item in Main.gPlayer.sItemMap.Values)
			{
				cards.Add(("card" + item.UID, string.Format(format, item.itemCsvInfo.Name, item.LV), null, item));
			}
		}
		int pages = Math.Max(1, (cards.Count + CARDS_PER_PAGE - 1) / CARDS_PER_PAGE);
		curPage = Mathf.Clamp(page, 1, pages);
		labelPage.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CARD_LIST_PAGE"), curPage, pages);
		Common.DestroyChildren(cardList.transform);
		for (int i = (curPage - 1) * CARDS_PER_PAGE; i < Math.Min(cards.Count, curPage * CARDS_PER_PAGE); i++)
		{
			(string name, string text, RTPPartner partner, RTPItem item) card = cards[i];
			Common.AddLabelRow(cardList.transform, card.name, card.text).gameObject.AddComponent<GOButton>().onButtonClick = () => PickCard(card.partner, card.item);
		}
		UpdateMaxSlotText();
	}

	/// <summary>
	/// A clicked row's card goes to the intensify page, and the list back to the panel that opened it.
	/// </summary>
	private void PickCard(RTPPartner partner, RTPItem item)
	{
		Main.gUIManager.panelIntensity.PickCard(partner, item);
		Main.gUIManager.SwapPanel(preUIPanel);
	}

	/// <summary>
	/// Shows the current page again, for the cards held now.
	/// </summary>
	public void Refresh()
	{
		RefreshMenu(curPage);
	}

	public void UpdateMaxSlotText()
	{
		RTPAccount account = Main.gPlayer.gAccount;
		// The maxima first arrive inside the account sync, before the player holds the account;
		// the list shows them when it is next drawn.
		if (account == null)
		{
			return;
		}
		StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
		labelPartnerSlot.text = string.Format(strings.Get("MSG_CARD_SLOT_PARTNER"), Main.gPlayer.sPartnerMap.Count, account.max_CardPartner);
		labelItemSlot.text = string.Format(strings.Get("MSG_CARD_SLOT_ITEM"), Main.gPlayer.sItemMap.Count, account.max_CardItem);
	}
}
