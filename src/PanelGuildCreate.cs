using UnityEngine;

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
