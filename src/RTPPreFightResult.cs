/// <summary>
/// All behaviour comes from RTPPreFightResult_Client. This subclass adds nothing.
/// </summary>
public class RTPPreFightResult : RTPPreFightResult_Client
{
}
