/// <summary>
/// Country war reserve and supply type that adds nothing to its base.
/// </summary>
public class RTPCountryWarReserveAndSupply : RTPCountryWarReserveAndSupply_Client
{
}
