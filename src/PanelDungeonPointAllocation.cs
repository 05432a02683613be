using UnityEngine;

/// <summary>
/// The page where the dungeon's extra attribute points are allocated; it closes once the server
/// accepts the allocation.
/// </summary>
public class PanelDungeonPointAllocation : MonoBehaviour
{
	public void HidePanel()
	{
		gameObject.SetActive(false);
	}
}
