using UnityEngine;

/// <summary>
/// The form that edits the guild's announcement.
/// </summary>
public class PanelGuildModifyAnno : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
