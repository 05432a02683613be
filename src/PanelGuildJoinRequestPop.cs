using UnityEngine;

/// <summary>
/// The popup that accepts or refuses one applicant to the guild.
/// </summary>
public class PanelGuildJoinRequestPop : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
