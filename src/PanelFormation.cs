using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelFormation : MonoBehaviour
{
	public void CB_SetAsMainTeam()
	{
		throw new System.NotImplementedException();
	}
}
