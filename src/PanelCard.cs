using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelCard : MonoBehaviour
{
	public GameObject preUIPanel;
	public void SetupCardList(bool isMultiChoice, uint targetUID, uint targetPartnerId, int numberCanEquip, CardListModeEnum listMode, CardListShowTypeEnum showType, CardListSpecifiedItemTypeEnum specifiedItem)
	{
		throw new System.NotImplementedException();
	}
	public void RefreshMenu(int page)
	{
		throw new System.NotImplementedException();
	}
	public void Refresh()
	{
		throw new System.NotImplementedException();
	}
	public void UpdateMaxSlotText()
	{
		throw new System.NotImplementedException();
	}
}
