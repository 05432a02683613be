/// <summary>
/// All behaviour comes from RTPMail_Client. This subclass adds nothing.
/// </summary>
public class RTPMail : RTPMail_Client
{
}
