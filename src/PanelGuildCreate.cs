using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

/// <summary>
/// The form that names a new guild.
/// </summary>
public class PanelGuildCreate : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
