using UnityEngine;

/// <summary>
/// A partner's detail page; its strength page answers the extra attribute replies.
/// </summary>
public class PanelPartnerDetail : MonoBehaviour
{
	public PanelStrengthInfo panelStrengthInfo;
}
