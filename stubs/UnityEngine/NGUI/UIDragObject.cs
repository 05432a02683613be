// Stand-in for NGUI's UIDragObject, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// Lets the player drag an object; switching it off (enabled = false) stops the dragging. Nothing is
/// dragged here, where there is no touch screen.
/// </summary>
public class UIDragObject : MonoBehaviour
{
}
