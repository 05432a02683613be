using UnityEngine;

/// <summary>
/// The popup that confirms a declaration of war on the chosen guild.
/// </summary>
public class PanelGuildConfirmWar : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
