using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelGuildSelectGuardList : MonoBehaviour
{
	public void AddMember(RTPGuildMember member)
	{
		throw new System.NotImplementedException();
	}
	public void DeleteMember(uint memberUID)
	{
		throw new System.NotImplementedException();
	}
	public void SetupList()
	{
		throw new System.NotImplementedException();
	}
	public void hidePanel()
	{
		throw new System.NotImplementedException();
	}
}
