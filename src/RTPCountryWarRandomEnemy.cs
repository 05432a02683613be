/*
 * Country war random enemy type with no members beyond its base class.
 */
using UnityEngine;

public class RTPCountryWarRandomEnemy : RTPCountryWarRandomEnemy_Client
{
}
