/// <summary>
/// All behaviour comes from UpgradeInfo_Client. This subclass adds nothing.
/// </summary>
public class UpgradeInfo : UpgradeInfo_Client
{
}
