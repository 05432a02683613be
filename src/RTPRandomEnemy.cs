/// <summary>
/// All behaviour comes from RTPRandomEnemy_Client. This subclass adds nothing.
/// </summary>
public class RTPRandomEnemy : RTPRandomEnemy_Client
{
}
