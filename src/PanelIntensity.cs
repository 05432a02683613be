using UnityEngine;

/// <summary>
/// The intensify page: the main card being strengthened and the sacrifice card fed to it.
/// PanelIntensifyAnim plays the result and hands back with AnimationCompleted.
/// </summary>
public class PanelIntensity : MonoBehaviour
{
	public SingleCard mainCard;
	public SingleCard sacrificeCard;
	/// <summary>
	/// Set while the main card is up for a transform awake, whose result has a second page.
	/// </summary>
	public bool isTransformAwakeCard;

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
}
