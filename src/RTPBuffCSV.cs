/*
 * A buff row: id, name, type and form as int, nine byte-sized values limited to 0 to 255, two
 * effect strings, and a function description.
 */
using UnityEngine;

public class RTPBuffCSV
{
	public int buff_id;
	public string buff_Name;
	public int buff_type;

	public int buff_Form;

	public byte buff_ADATK;
	public byte buff_ADDEF;
	public byte buff_APATK;
	public byte buff_APDEF;
	public byte buff_STR;
	public byte buff_INT;
	public byte buff_HPaffect;
	public byte buff_MPaffect;
	public byte buff_fanction;

	public string buff_Effect_S;
	public string buff_Effect_H;

	public string buff_functionDes;
	
}
