using UnityEngine;

/// <summary>
/// The share button of the intensify result: it holds the share reward (a ShareReward_ID of the
/// share reward table) that PanelIntensifyAnim sets for the result shown.
/// </summary>
public class buttonOpenShare : MonoBehaviour
{
	public int rewardID;
}
