/// <summary>
/// All behaviour comes from RTPGuildMember_Client. This subclass adds nothing.
/// </summary>
public class RTPGuildMember : RTPGuildMember_Client
{
}
