/// <summary>
/// A single event type, explicitly 1, so the default value 0 matches no member.
/// </summary>
public enum RTPEventType
{
  RTPEventType_GreatSuccessUp = 1,
}
