using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelMailList : MonoBehaviour
{
	public void DeleteMail(uint mailID)
	{
		throw new System.NotImplementedException();
	}
	public void SetupMenu()
	{
		throw new System.NotImplementedException();
	}
	public void AddMail(RTPMail mail)
	{
		throw new System.NotImplementedException();
	}
}
