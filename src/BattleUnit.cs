/// <summary>
/// All behaviour comes from BattleUnit_Client. This subclass adds nothing.
/// </summary>
public class BattleUnit : BattleUnit_Client
{
}
