/*
 * Guild history entry with no members beyond those of its base.
 */
using UnityEngine;

public class RTPGuildHistory : RTPGuildHistory_Client
{
}
