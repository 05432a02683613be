/// <summary>
/// Player states with explicit values 0 to 18, one per member, so each maps to a distinct int and
/// back.
/// </summary>
public enum PlayerStatusEnum
{
  InDisconnect = 0,
  InConnect = 1,
  InRegister = 2,
  InLogin = 3,
  InShop = 4,
  InCreateCharacter = 5,
  InHall = 6,
  InMap = 7,
  InMetroStation = 8,
  InBattle = 9,
  InLuckyDraw = 10,
  InTerritoryManager = 11,
  InItemManager = 12,
  InSkillManager = 13,
  InTerritoryList = 14,
  InUpdateFace = 15,
  InRank = 16,
  InSetting = 17,
  InRecord = 18,
}
