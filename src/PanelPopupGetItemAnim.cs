/*
 * Queues items the player got and shows them one at a time on a single label. Enqueue only adds to
 * the queue. Each frame, Update waits out the current item's time, then shows the next one with a
 * name that ItemName picks by the item's type.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows what the player got, one item at a time: each stays on screen for showSeconds, then the
/// next in the queue follows.
/// </summary>
public class PanelPopupGetItemAnim : MonoBehaviour
{
	/// <summary>
	/// Types 0, 6 and 8 have no case of their own in ItemName and are named from the item table.
	/// </summary>
	public const int ANIM_ITEM_TYPE_STACK_ITEM = 0;
	public const int ANIM_ITEM_TYPE_MONEY = 1;
	public const int ANIM_ITEM_TYPE_GEM = 2;
	public const int ANIM_ITEM_TYPE_STR_STONE = 3;
	public const int ANIM_ITEM_TYPE_INT_STONE = 4;
	public const int ANIM_ITEM_TYPE_HP_STONE = 5;
	public const int ANIM_ITEM_TYPE_ELEMENT = 6;
	/// <summary>
	/// Partner and item cards, from Main.CardGet.
	/// </summary>
	public const int ANIM_ITEM_TYPE_PARTNER = 7;
	public const int ANIM_ITEM_TYPE_ITEM = 8;

	public UILabel labelItem;
	public float showSeconds = 1.5f;

	private Queue<PopupStackItem> queue = new Queue<PopupStackItem>();
	private bool showing = false;
	private float hideTime;

	public void Enqueue(PopupStackItem item)
	{
		queue.Enqueue(item);
	}

	void Update()
	{
		if (showing)
		{
			// A shown item keeps the label until hideTime; after that the label is cleared, so an
			// empty queue leaves it blank.
			if (Time.time < hideTime)
			{
				return;
			}
			showing = false;
			labelItem.text = string.Empty;
		}
		// The next item follows in the same frame the last one clears.
		if (queue.Count > 0)
		{
			PopupStackItem item = queue.Dequeue();
			StringTableData strings = Main.gGlobal.gCSVManager.m_stringTableData;
			labelItem.text = string.Format(strings.Get("MSG_GET_ITEM_ANIM"), ItemName(item), item.count);
			// For example, at Time.time 10 with showSeconds 1.5, the item clears at 11.5.
			hideTime = Time.time + showSeconds;
			showing = true;
		}
	}

	private static string ItemName(PopupStackItem item)
	{
		CSVManager tables = Main.gGlobal.gCSVManager;
		switch (item.type)
		{
			case ANIM_ITEM_TYPE_MONEY: return tables.m_stringTableData.Get("MSG_ANIM_ITEM_MONEY");
			case ANIM_ITEM_TYPE_GEM: return tables.m_stringTableData.Get("MSG_ANIM_ITEM_GEM");
			case ANIM_ITEM_TYPE_STR_STONE: return tables.m_stringTableData.Get("MSG_ANIM_ITEM_STR_STONE");
			case ANIM_ITEM_TYPE_INT_STONE: return tables.m_stringTableData.Get("MSG_ANIM_ITEM_INT_STONE");
			case ANIM_ITEM_TYPE_HP_STONE: return tables.m_stringTableData.Get("MSG_ANIM_ITEM_HP_STONE");
			case ANIM_ITEM_TYPE_PARTNER:
				RTPPartnerCSV partner = tables.m_rtpPartnerData.GetRTPPartnerData(item.id);
				return partner != null ? partner.Char_Name : item.id.ToString();
			// When no table row matches the id, the id's number is shown as the name.
			default:
				RTPItemCSV itemData = tables.m_rtpItemData.GetRTPItemData(item.id);
				return itemData != null ? itemData.Name : item.id.ToString();
		}
	}
}
