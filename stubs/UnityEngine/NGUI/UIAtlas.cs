// Stand-in for NGUI's UIAtlas, used so the project's scripts can run outside the engine.
using UnityEngine;

/// <summary>
/// A sheet of sprites, known by its name. A blank placeholder: no art exists here.
/// </summary>
public class UIAtlas : MonoBehaviour
{
}
