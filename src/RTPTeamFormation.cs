/// <summary>
/// All behaviour comes from RTPTeamFormation_Client. This subclass adds nothing.
/// </summary>
public class RTPTeamFormation : RTPTeamFormation_Client
{
}
