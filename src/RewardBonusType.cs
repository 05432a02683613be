/// <summary>
/// Bonus types numbered 0 to 9, with NIL at 0 and INVALID last at 9.
/// </summary>
public enum RewardBonusType
{
  NIL = 0,
  DOUBLE_MONEY = 1,
  DOUBLE_EXP = 2,
  CARD_GET = 3,
  ENEMY = 4,
  BOSS = 5,
  PAGE_GET = 6,
  DOUBLE_RESOURCE = 7,
  ELEMENT_GET = 8,
  INVALID = 9,
}
