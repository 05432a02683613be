using UnityEngine;

/// <summary>
/// The form that edits the guild's description (its info).
/// </summary>
public class PanelGuildModifyDesc : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
