/*
 * Keeps a catalogue of seven bomb-effect type codes with Vietnamese and English names and
 * descriptions, plus a live list of the codes and a backup copy of it. restore takes one code off
 * listTYPE and calls setAmound(1) on a new EFFECTBOOM Item built for that code. restoreAll calls
 * setAmound(0) for each code still on listTYPE, then refills listTYPE from listBackUp, so the pair
 * relies on listBackUp keeping the full starting set.
 */
using System.Collections.Generic;

public class EFFECTBOOMDEFINE {

	public  const string TYPE_DEFAULT = "TYPE_DEFAULT";
	public  const string TYPE_LIGHT = "TYPE_LIGHT";
	public  const string TYPE_RED_HEART = "TYPE_RED_HEART";
	public  const string TYPE_GREEN = "TYPE_GREEN";
	public  const string TYPE_VIOLET = "TYPE_VIOLET";
	public  const string TYPE_WHITE = "TYPE_WHITE";
	public  const string TYPE_STAR = "TYPE_STAR";

	/// <summary>
	/// TYPE_DEFAULT and TYPE_LIGHT share the same Vietnamese name.
	/// </summary>
	public static Dictionary <string, string> ITEM_NAME_VN = new Dictionary <string, string> {
		{TYPE_DEFAULT, "BOM ÁNH SÁNG"},
		{TYPE_LIGHT, "BOM ÁNH SÁNG"},
		{TYPE_RED_HEART, "BOM ĐỎ TRÁI TIM"},
		{TYPE_GREEN, "BOM QUẢ BÍ HALOWEEN"},
		{TYPE_VIOLET, "BOM MÀU TÍM"},
		{TYPE_WHITE, "BOM TRẮNG NGỌC TRAI"},
		{TYPE_STAR, "BOM LẤP LÁNH SAO"}
	};


	/// <summary>
	/// Holds the same seven keys as ITEM_NAME_VN in a different order; order has no effect on
	/// dictionary lookups.
	/// </summary>
	public static Dictionary <string, string> ITEM_NAME_EN = new Dictionary <string, string> {
		{TYPE_DEFAULT, "TYPE DEFAULT"},
		{TYPE_RED_HEART, "EFFECT RED HEART"},
		{TYPE_GREEN, "EFFECT GREEN"},
		{TYPE_VIOLET, "EFFECT VIOLET"},
		{TYPE_WHITE, "EFFECT WHITE PEARL"},
		{TYPE_STAR, "EFFECT STAR"},
		{TYPE_LIGHT, "EFFECT LIGHT"},
	};

	public static Dictionary <string, string> ITEM_DES_VN = new Dictionary <string, string> {
		{TYPE_DEFAULT, "EFFECT DEFAULT"},
		{TYPE_LIGHT, "Bom nổ màu ánh sáng"},
		{TYPE_RED_HEART, "Bom nổ màu đỏ trái tim tình yêu"},
		{TYPE_GREEN, "Bom nổ màu xanh lá cây tươi trẻ "},
		{TYPE_VIOLET, "Bom nổ màu tím mộng mơ"},
		{TYPE_WHITE, "Bom nổ màu trắng tinh khôi"},
		{TYPE_STAR, "Bom nổ ngôi sao trên bầu trời"},
	};


	public static Dictionary <string, string> ITEM_DES_EN = new Dictionary <string, string> {
		{TYPE_DEFAULT, "Effect default in game"},
		{TYPE_LIGHT, "Effect explode light"},
		{TYPE_RED_HEART, "Effect explosion red love heart"},
		{TYPE_GREEN, "Explosive green young fresh"},
		{TYPE_VIOLET, "Bomb explosion purple dreaming dream"},
		{TYPE_WHITE, "White explosive blast"},
		{TYPE_STAR, "Explosive star in the sky"}
	};

	/// <summary>
	/// Starts with one entry per TYPE_ constant; restore removes entries, so the list shrinks as
	/// effects are restored.
	/// </summary>
	public static List <string> listTYPE = new List <string> {
		TYPE_DEFAULT,
		TYPE_LIGHT,
		TYPE_RED_HEART,
		TYPE_GREEN,
		TYPE_VIOLET,
		TYPE_WHITE,
		TYPE_STAR
	};


	/// <summary>
	/// Copied from listTYPE when the class initializes, before any restore call, so it holds all
	/// seven codes. Static field initializers run in textual order, so this line must stay below
	/// listTYPE.
	/// </summary>
	public static List <string> listBackUp = new List <string> (listTYPE);


	/// <summary>
	/// Removing a code that is not in the list does nothing, but the Item is still built and given
	/// amount 1.
	/// </summary>
	public static void restore(string  name)  {
		listTYPE.Remove(name);
		Item item = new Item();
		item.type = "EFFECTBOOM"; item.code = name; item.init();
		item.setAmound(1);
	}

	/// <summary>
	/// Sets the amount of every code still in listTYPE to 0, then refills listTYPE from listBackUp.
	/// </summary>
	public static void restoreAll()  {
		// Only codes still on listTYPE are zeroed; codes taken off by restore keep their amount,
		// and the refill at the end puts them back on the list.
		for(int i = 0; i < listTYPE.Count; i++)  {
			Item item = new Item();
			item.type = "EFFECTBOOM"; item.code = listTYPE[i]; item.init();
			item.setAmound(0);
		}
		// A new list is built instead of pointing at listBackUp, so later removals never change
		// the backup.
		listTYPE = new List <string> (listBackUp);
	}
}
