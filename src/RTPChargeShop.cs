/*
 * Charge shop entry that adds nothing to its base class.
 */
using UnityEngine;

public class RTPChargeShop : RTPChargeShop_Client
{
}
