// This script is attached to the button to select a reborn card.

using UnityEngine;

/// <summary>
/// Opens the card list so the player can pick a sacrifice of the same partner for the main card.
/// The back button then returns to the intensify panel.
/// </summary>
public class ButtonSelectOblationCard : MonoBehaviour {

    public UILabel labelCardSelect;
    public UILabel labelSelectCard;

	// Use this for initialization
	void Start () {
        // Both captions are read from the string table once, at Start.
        labelCardSelect.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_PAGE_REBORN_SELECT_SAME");
        labelSelectCard.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_PAGE_CLICK_SELECT");
		
	}

    void OnClick()
    {
        // Nothing happens until a main card is chosen, because the list is filtered by that card's
        // UID and partner_id.
        if (Main.gUIManager.panelIntensity.mainCard != null)
        {
            // Clear the reborn card info.
            Main.gUIManager.panelIntensity.ChangeSacrificeCard(null, null);
            
            // The sacrifice is emptied before the list opens, so the player always picks afresh
            // rather than keeping an earlier choice.
            Main.gUIManager.SwapPanel(Main.gUIManager.panelCardGO);
            uint targetPartnerId = Main.gUIManager.panelIntensity.mainCard.partnerInfo.partner_id;
            // Display same cards.
            uint masterUID = Main.gUIManager.panelIntensity.mainCard.partnerInfo.UID;
            Main.gUIManager.panelCard.SetupCardList(isMultiChoice: true, 
                                                    targetUID: masterUID, 
                                                    targetPartnerId: targetPartnerId,
                                                    numberCanEquip: 2, // Only can be fod part. 
                                                    listMode: CardListModeEnum.INTENSIFY,
                                                    showType: CardListShowTypeEnum.SHOW_TYPE_ALL, // Don't filter by rare.
                                                    specifiedItem: CardListSpecifiedItemTypeEnum.ITEM_NONE);
            Main.gUIManager.panelCard.RefreshMenu(4);

            // Notify the card panel who will be navigate to by clicking the back button.
            Main.gUIManager.panelCard.preUIPanel = Main.gUIManager.panelIntensityGO;
        }
    }
}
