/// <summary>
/// How the card list panel is opened: what the pick is for, which cards it shows and which item
/// kind it is limited to.
/// </summary>
public enum CardListModeEnum
{
	INTENSIFY,
}

public enum CardListShowTypeEnum
{
	SHOW_TYPE_ALL,
}

public enum CardListSpecifiedItemTypeEnum
{
	ITEM_NONE,
}
