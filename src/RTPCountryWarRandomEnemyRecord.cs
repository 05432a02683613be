/*
 * Record of a country war random enemy, inheriting everything from its base.
 */
using UnityEngine;

public class RTPCountryWarRandomEnemyRecord : RTPCountryWarRandomEnemyRecord_Client
{
}
