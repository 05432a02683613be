/*
 * Guild invitation type whose behavior all comes from its base class.
 */
using UnityEngine;

public class RTPGuildInvite : RTPGuildInvite_Client
{
}
