using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPartnerDetail : MonoBehaviour
{
	public PanelStrengthInfo panelStrengthInfo;
}
