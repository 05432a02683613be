/*
 * Copper shop entry that uses its base class behavior unchanged.
 */
using UnityEngine;

public class RTPCopperShop : RTPCopperShop_Client
{
}
