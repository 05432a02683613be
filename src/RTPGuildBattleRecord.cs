/*
 * Guild battle record that uses its base class behavior without changes.
 */
using UnityEngine;

public class RTPGuildBattleRecord : RTPGuildBattleRecord_Client
{
}
