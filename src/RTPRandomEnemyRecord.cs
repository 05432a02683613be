/// <summary>
/// All behaviour comes from RTPRandomEnemyRecord_Client. This subclass adds nothing.
/// </summary>
public class RTPRandomEnemyRecord : RTPRandomEnemyRecord_Client
{
}
