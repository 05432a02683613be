/*
 * Country war ranking entry whose behavior all comes from its base class.
 */
using UnityEngine;

public class RTPCountryWarRank : RTPCountryWarRank_Client
{
}
