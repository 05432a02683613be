/*
 * A guild shop entry with item and product ids, name, status, description, price, item_cropsLv,
 * item_CDHour and an icon id.
 */
using UnityEngine;

public class RTPGuildShopCSV
{
	public uint item_id;
	public uint product_id;
	public string item_name;
	public int item_status;
	public string item_desc;
	public uint item_price;
	public uint item_cropsLv;
	public uint item_CDHour;
	public string item_iconID;
}
