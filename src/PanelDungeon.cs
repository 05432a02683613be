using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelDungeon : MonoBehaviour
{
	public bool freezePanel;
}
