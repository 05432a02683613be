using UnityEngine;

/// <summary>
/// A card on screen: a partner card (partnerInfo) or an item card (ItemInfo), shown by the name of
/// its table row and its level. Setting needUpdate shows the card again on the next frame.
/// </summary>
public class SingleCard : MonoBehaviour
{
	public RTPPartner partnerInfo;
	public RTPItem ItemInfo;
	public bool needUpdate;
	public UILabel labelName;
	public UILabel labelLevel;
	/// <summary>
	/// The box the card lists tick on a chosen card.
	/// </summary>
	public GameObject checkBox;

	void Update()
	{
		if (needUpdate)
		{
			needUpdate = false;
			showOutlook();
		}
	}

	public void SetCheckBoxEnable(bool enable)
	{
		checkBox.SetActive(enable);
	}

	/// <summary>
	/// Shows the partner card when there is one, else the item card; an empty card shows blank
	/// labels.
	/// </summary>
	public void showOutlook()
	{
		if (partnerInfo != null)
		{
			labelName.text = partnerInfo.partnerCsvInfo.Char_Name;
			labelLevel.text = partnerInfo.LV.ToString();
		}
		else if (ItemInfo != null)
		{
			labelName.text = ItemInfo.itemCsvInfo.Name;
			labelLevel.text = ItemInfo.LV.ToString();
		}
		else
		{
			labelName.text = string.Empty;
			labelLevel.text = string.Empty;
		}
	}
}
