/// <summary>
/// NONE is -1, outside the 0-to-3 run, so the default value of this type is ONLY, not NONE.
/// </summary>
public enum SortTypeEnum
{
  ONLY = 0,
  FIRST = 1,
  ASCEND = 2,
  DESCEND = 3,
  NONE = -1, // 0xFFFFFFFF
}
