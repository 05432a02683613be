using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelTutorial : MonoBehaviour
{
	public void NextTutorial()
	{
		throw new System.NotImplementedException();
	}
	public void TutorialPartnerGet()
	{
		throw new System.NotImplementedException();
	}
	public void StartTutorial()
	{
		throw new System.NotImplementedException();
	}
	public void TutorialComplete()
	{
		throw new System.NotImplementedException();
	}
	public void RollBackTutorial(int step)
	{
		throw new System.NotImplementedException();
	}
}
