/// <summary>
/// Popup reasons explicitly numbered 0 to 20 without gaps, with NONE at 0 so that an unset field of
/// this type reads as NONE. The values are declared in numeric order, so a new reason appended
/// after DELETE_ALL_READ_MAIL would take 21.
/// </summary>
public enum PopupMessageReason
{
  NONE = 0,
  FIGHT_WHEN_STOP_WAR = 1,
  SELL_CARD = 2,
  ENHANCE_CARD_WITH_VIP = 3,
  CARD_REINCARNATION = 4,
  CARD_AWAKE = 5,
  WRONG_VERSION = 6,
  SERVER_OFF = 7,
  UPDATE_RESOURCE_INGAME = 8,
  UPDATE_RESOURCE_LOGIN = 9,
  ANDROID_LEAVE_GAME = 10, // 0x0000000A
  SAME_ACCOUNT_LOGIN = 11, // 0x0000000B
  STOP_WAR_TIME_OVERFLOW = 12, // 0x0000000C
  SERVER_LIST_FAILURE = 13, // 0x0000000D
  VERSION_PHP_FAILURE = 14, // 0x0000000E
  IMG_ASSET_BUNDLE_FAILURE = 15, // 0x0000000F
  CSV_ASSET_BUNDLE_FAILURE = 16, // 0x00000010
  REVIEW_INDICATE = 17, // 0x00000011
  RESET_STORY = 18, // 0x00000012
  DELETE_ATTACHMENT_MAIL = 19, // 0x00000013
  DELETE_ALL_READ_MAIL = 20, // 0x00000014
}
