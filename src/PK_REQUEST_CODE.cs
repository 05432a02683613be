/// <summary>
/// Result codes numbered implicitly from 0 to 5, with PK_REQUEST_CODE_OK taking 0.
/// </summary>
public enum PK_REQUEST_CODE
{
  PK_REQUEST_CODE_OK,
  PK_REQUEST_CODE_FAIL_NOT_FRIEND,
  PK_REQUEST_CODE_FAIL_PROTECT_TIME,
  PK_REQUEST_CODE_FAIL_DAILY_LIMIT,
  PK_REQUEST_CODE_NOT_ENOUGH_COMMAND,
  PK_REQUEST_CODE_NOT_IN_SAME_GUILD,
}
