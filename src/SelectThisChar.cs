/*
 * When a player exists and the name-change panel is present, a click puts that panel in its
 * confirm state, shows the confirm dialog and disables dragging and both arrows.
 */
using UnityEngine;

public class SelectThisChar : MonoBehaviour
{
	void  OnClick ()
	{
		if (Main.gPlayer != null)
		{
			if( Main.gUIManager.panelChangeName != null )
			{
				Main.gUIManager.panelChangeName.menuState = (byte)PanelChangeName.ENU_MENU_STATE.COMFIRM;
				
				Main.gUIManager.panelChangeName.panelSelectConfirm.SetActive(true);
				
				Main.gUIManager.panelChangeName.objectDrag.enabled = false;
				
				Main.gUIManager.panelChangeName.arrowLeftGO.SetActive(false);
				Main.gUIManager.panelChangeName.arrowRightGO.SetActive(false);
			}
		}
	}
}
