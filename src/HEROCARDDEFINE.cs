/*
 * Keeps a catalogue of ten hero-card codes with Vietnamese and English names and descriptions, a
 * live list of the codes, and a backup copy. restore removes one code from listTYPE and calls
 * setAmound with the given quantity on a new HEROCARD Item for that code. restoreAll calls
 * setAmound(0) for each code still listed, then rebuilds listTYPE from listBackUp. The five string
 * constants at the top are separate from the card codes; only ROCKY is used here, as the English
 * name of CARD_ROCKY.
 */
using UnityEngine;
using System.Collections.Generic;

public class HEROCARDDEFINE {

	public  const string ROCKY = "ROCKY";
	public  const string NATIVE = "NATIVE";
	public  const string GIRL_FLY = "GIRL_FLY";
	public  const string WOLF_HUMAN = "WOLF_HUMAN";
	public  const string CAPTAIN_AMERICA = "CAPTAIN_AMERICA";

	/// <summary>
	/// All four dictionaries use the same ten keys as listTYPE, some with a space inside (e.g.
	/// "CARD_LADY MOON"), so a new card needs the exact same spelling in all five places.
	/// </summary>
	public static Dictionary <string, string> ITEM_NAME_VN = new Dictionary <string, string> {
		{"CARD_ROCKY", "CẬU BÉ CƠ BẢN"},
		{"CARD_SUPERHEROU", "ANH HÙNG XMEN"},
		{"CARD_SPAIDEY", "NGƯỜI NHỆN"},
		{"CARD_SONKUNKAI", "ANH HÙNG SONGOKU"},
		{"CARD_MANCAP", "ĐỘI TRƯỞNG AMERICA"},
		{"CARD_BATMOON", "NGƯỜI DƠI"},
		{"CARD_ROBBINHUC", "KHỔNG LỒ HULK"},
		{"CARD_LADY MOON", "CÔ GÁI BIẾT BAY 1"},
		{"CARD_RED FAIRY", "CÔ GÁI BIẾT BAY 2"},
		{"CARD_TSUMUGAI", "CÔ GÁI BIẾT BAY 3"},
	};

	public static Dictionary <string, string> ITEM_NAME_EN = new Dictionary <string, string> {
		{"CARD_ROCKY", ROCKY},
		{"CARD_SUPERHEROU", "SUPERHEROU"},
		{"CARD_SPAIDEY", "SPAIDEY"},
		{"CARD_SONKUNKAI", "SONKUNKAI"},
		{"CARD_MANCAP", "MANCAP"},
		{"CARD_BATMOON", "BATMOON"},
		{"CARD_ROBBINHUC", "ROBBINHUC"},
		{"CARD_LADY MOON", "LADY MOON"},
		{"CARD_RED FAIRY", "RED FAIRY"},
		{"CARD_TSUMUGAI", "TSUMUGAI"},
	};

	public static Dictionary <string, string> ITEM_DES_VN = new Dictionary <string, string> {
		{"CARD_ROCKY", "Cậu bé thông minh, can đảm ."},
		{"CARD_SUPERHEROU", "Siêu anh hùng XMEN ."},
		{"CARD_SPAIDEY", "Người nhện bay nhảy linh hoạt"},
		{"CARD_SONKUNKAI", "Songoku giải cứu thế giới."},
		{"CARD_MANCAP", "Đội trưởng mẫu mực, hiệp nghĩa"},
		{"CARD_BATMOON", "Siêu anh hùng BATMAN"},
		{"CARD_ROBBINHUC", "Người khổng lồ Hulk"},
		{"CARD_LADY MOON", "Cô gái dễ thương biết bay 1"},
		{"CARD_RED FAIRY", "Cô gái dễ thương biết bay 2"},
		{"CARD_TSUMUGAI", "Cô gái dễ thương biết bay 3"},
	};


	public static Dictionary <string, string> ITEM_DES_EN = new Dictionary <string, string> {
		{"CARD_ROCKY", "Smart boy, courageous."},
		{"CARD_SUPERHEROU", "Super Hero XMEN."},
		{"CARD_SPAIDEY", "Spider-man fly flexible leap"},
		{"CARD_SONKUNKAI", "Songoku rescue the world."},
		{"CARD_MANCAP", "Captain model, meaning"},
		{"CARD_BATMOON", "Super Hero BATMAN"},
		{"CARD_ROBBINHUC", "Hulk giant"},
		{"CARD_LADY MOON", "Cute girl flying 1"},
		{"CARD_RED FAIRY", "Cute girl flying 2"},
		{"CARD_TSUMUGAI", "Cute girl flying 3"},
	};

	public static List <string> listTYPE = new List <string> {
		"CARD_ROCKY",
		"CARD_SUPERHEROU",
		"CARD_SPAIDEY",
		"CARD_SONKUNKAI",
		"CARD_MANCAP",
		"CARD_BATMOON",
		"CARD_ROBBINHUC",
		"CARD_LADY MOON",
		"CARD_RED FAIRY",
		"CARD_TSUMUGAI"
	};

	/// <summary>
	/// Copied when the class initializes, before any restore call, so it holds all ten codes; it
	/// must stay below listTYPE because static initializers run in textual order.
	/// </summary>
	public static List <string> listBackUp = new List <string> (listTYPE);


	/// <summary>
	/// quantity goes to setAmound as given, so zero or a negative number is passed on unchanged; a
	/// code missing from the list is still given the amount.
	/// </summary>
	public static void restore(string name , int quantity)  {
		listTYPE.Remove(name);
		Item item = new Item();
		item.type = "HEROCARD"; item.code = name; item.init();
		item.setAmound(quantity);
	}

	/// <summary>
	/// Sets every card still in listTYPE to amount 0, then refills listTYPE from listBackUp.
	/// </summary>
	public static void restoreAll()  {
		// Cards removed earlier by restore are not in the list, so they keep their amount; only
		// cards still listed are set to 0.
		for(int i = 0; i < listTYPE.Count; i++)  {
			Item item = new Item();
			item.type = "HEROCARD"; item.code = listTYPE[i]; item.init();
			item.setAmound(0);
		}
		// Building a fresh list keeps listBackUp untouched by later calls to restore.
		listTYPE = new List <string> (listBackUp);
	}

}
