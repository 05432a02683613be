using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelChangeName : MonoBehaviour
{
	public enum ENU_MENU_STATE { SELECT, COMFIRM }
	public byte menuState;
	public GameObject panelChangeNamePopUp;
	public GameObject panelSelectConfirm;
	public UIDragObject objectDrag;
	public GameObject arrowLeftGO;
	public GameObject arrowRightGO;
	public void InitPartnerInfo()
	{
		throw new System.NotImplementedException();
	}
	public void InitMenu()
	{
		throw new System.NotImplementedException();
	}
}
