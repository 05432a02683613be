using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelPopupGetItemAnim : MonoBehaviour
{
	public const int ANIM_ITEM_TYPE_STACK_ITEM = 0;
	public const int ANIM_ITEM_TYPE_MONEY = 1;
	public const int ANIM_ITEM_TYPE_GEM = 2;
	public const int ANIM_ITEM_TYPE_STR_STONE = 3;
	public const int ANIM_ITEM_TYPE_INT_STONE = 4;
	public const int ANIM_ITEM_TYPE_HP_STONE = 5;
	public const int ANIM_ITEM_TYPE_ELEMENT = 6;
	public const int ANIM_ITEM_TYPE_PARTNER = 7;
	public const int ANIM_ITEM_TYPE_ITEM = 8;
	public void Enqueue(PopupStackItem item)
	{
		throw new System.NotImplementedException();
	}
}
