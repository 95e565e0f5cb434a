/*
 * Holds the game's card catalogue as static data and rebuilds the player's card set from it. Two
 * groups of string codes name card gifts and card upgrades. Three tier names combine with eight
 * card kinds to give the 24 codes that appear in both INFO_CARD and listTYPE. INFO_CARD maps each
 * of those codes to a bilingual text template describing the card, its tier and its upgrade cost.
 * restore and restoreAll share the static listTYPE: each restore call removes one code from it and
 * builds that Card with a saved quantity, then restoreAll builds every code still listed with
 * quantity zero and refills the list from listBackUp, so in each round the restore calls must come
 * before restoreAll.
 */
using System.Collections.Generic;


/// <summary>
/// Every member is static or const, so the class is used through its name; its static fields are
/// set up once, in textual order, before first use.
/// </summary>
public class CARDDEFINE{


	//Type of card gift.
	public const string DAMAGE_10 = "DAMAGE_10";
	public const string DAMAGE_20 = "DAMAGE_20";
	public const string DAMAGE_30 = "DAMAGE_30";
	
	//Type of card upgrade.
	public const string INCREASE_1_BOOM = "INCREASE_1_BOOM";
	public const string INCREASE_2_BOOM = "INCREASE_2_BOOM";
	public const string INCREASE_3_BOOM = "INCREASE_3_BOOM";

	/// <summary>
	/// The step is part of the string, so a match must be exact, including the leading zero in the
	/// 05s code.
	/// </summary>
	public const string DECREASE_TIME_EXPLOSION_05s = "DECREASE_TIME_EXPLOSION_05s";
	public const string DECREASE_TIME_EXPLOSION_10s = "DECREASE_TIME_EXPLOSION_10s";
	public const string DECREASE_TIME_EXPLOSION_15s = "DECREASE_TIME_EXPLOSION_15s";

	public const string INCREASE_EXP_5 = "INCREASE_EXP_5";
	public const string INCREASE_EXP_10 = "INCREASE_EXP_10";
	public const string INCREASE_EXP_20 = "INCREASE_EXP_20";

	public const string INCREASE_GOLD_5 = "INCREASE_GOLD_5";
	public const string INCREASE_GOLD_10 = "INCREASE_GOLD_10";
	public const string INCREASE_GOLD_20 = "INCREASE_GOLD_20";

	/// <summary>
	/// These codes say HP, while the matching card entries in INFO_CARD and listTYPE say LIFE, so
	/// the two sets cannot be joined by name.
	/// </summary>
	public const string INCREASE_HP_5 = "INCREASE_HP_5";
	public const string INCREASE_HP_10 = "INCREASE_HP_10";
	public const string INCREASE_HP_20 = "INCREASE_HP_20";

	public const string INCREASE_BOOM_LENGTH_1 = "INCREASE_BOOM_LENGTH_1";
	public const string INCREASE_BOOM_LENGTH_2 = "INCREASE_BOOM_LENGTH_2";
	public const string INCREASE_BOOM_LENGTH_3 = "INCREASE_BOOM_LENGTH_3";

	public const string INCREASE_SPEED_1 = "INCREASE_SPEED_1";
	public const string INCREASE_SPEED_2 = "INCREASE_SPEED_2";
	public const string INCREASE_SPEED_3 = "INCREASE_SPEED_3";
	
	/// <summary>
	/// Unlike the other groups, the drop-item steps are 3, 7 and 12, so a step's size cannot be
	/// inferred from its position in the group.
	/// </summary>
	public const string INCREASE_DROP_ITEM_3 = "INCREASE_DROP_ITEM_3";
	public const string INCREASE_DROP_ITEM_7 = "INCREASE_DROP_ITEM_7";
	public const string INCREASE_DROP_ITEM_12 = "INCREASE_DROP_ITEM_12";


	public const int NUM_UPGRADE = 15;
	/// <summary>
	/// The three tier names, in the rising order the templates' upgrade text follows (Common to
	/// Rate to Mythical). Each is the last part of every INFO_CARD key and listTYPE entry, e.g.
	/// "INCREASE_GOLD" plus "_" plus RATE gives "INCREASE_GOLD_RATE".
	/// </summary>
	public const string COMMON = "COMMON";
	public const string RATE = "RATE";
	public const string MYTHICAL = "MYTHICAL";
	/// <summary>
	/// Maps each of the 24 card codes to its info template, and every key equals the 'code' field
	/// inside its template. The initializer can name INFO_ constants declared further down because
	/// const values are fixed at compile time, not during static setup. A duplicate key would make
	/// the collection initializer's Add throw during static initialization, and an indexer lookup
	/// with a code that is not present throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<string,string> INFO_CARD = new Dictionary<string,string>{{"INCREASE_BOOM_COMMON",INFO_INCREASE_BOOM_COMMON},
																			 {"INCREASE_BOOM_RATE",INFO_INCREASE_BOOM_RATE},
																			 {"INCREASE_BOOM_MYTHICAL",INFO_INCREASE_BOOM_MYTHICAL}
																			,{"DECREASE_TIME_EXPLOSION_COMMON",INFO_DECREASE_TIME_EXPLOSION_COMMON},
																			 {"DECREASE_TIME_EXPLOSION_RATE",INFO_DECREASE_TIME_EXPLOSION_RATE},
																			 {"DECREASE_TIME_EXPLOSION_MYTHICAL",INFO_DECREASE_TIME_EXPLOSION_MYTHICAL}
																			,{"INCREASE_EXP_COMMON",INFO_INCREASE_EXP_COMMON},
																			 {"INCREASE_EXP_RATE",INFO_INCREASE_EXP_RATE},
																			 {"INCREASE_EXP_MYTHICAL",INFO_INCREASE_EXP_MYTHICAL}
																			,{"INCREASE_GOLD_COMMON",INFO_INCREASE_GOLD_COMMON},
																			 {"INCREASE_GOLD_RATE",INFO_INCREASE_GOLD_RATE},
																			 {"INCREASE_GOLD_MYTHICAL",INFO_INCREASE_GOLD_MYTHICAL}
																			,{"INCREASE_LIFE_COMMON",INFO_INCREASE_LIFE_COMMON},
																			 {"INCREASE_LIFE_RATE",INFO_INCREASE_LIFE_RATE},
																			 {"INCREASE_LIFE_MYTHICAL",INFO_INCREASE_LIFE_MYTHICAL}
																			,{"INCREASE_BOOM_LENGTH_COMMON",INFO_INCREASE_BOOM_LENGTH_COMMON},
																			 {"INCREASE_BOOM_LENGTH_RATE",INFO_INCREASE_BOOM_LENGTH_RATE},
																			 {"INCREASE_BOOM_LENGTH_MYTHICAL",INFO_INCREASE_BOOM_LENGTH_MYTHICAL}
																			,{"INCREASE_SPEED_COMMON",INFO_INCREASE_SPEED_COMMON},
																			 {"INCREASE_SPEED_RATE",INFO_INCREASE_SPEED_RATE},
																			 {"INCREASE_SPEED_MYTHICAL",INFO_INCREASE_SPEED_MYTHICAL}
																			,{"INCREASE_DROP_ITEM_COMMON",INFO_INCREASE_DROP_ITEM_COMMON},
																			 {"INCREASE_DROP_ITEM_RATE",INFO_INCREASE_DROP_ITEM_RATE},
																			 {"INCREASE_DROP_ITEM_MYTHICAL",INFO_INCREASE_DROP_ITEM_MYTHICAL}
	}; 

	//INCREASE BOOM CARD.
	public const string INFO_INCREASE_BOOM_COMMON = 
	 "{\r\n"+      
	"              'code': 'INCREASE_BOOM_COMMON',\r\n"+
	"	          'quantity':0,\r\n"+
	"              'typeVN':'Sơ cấp',\r\n"+
	"              'typeEN':'Common',\r\n"+
	"              'useForVN':'Nâng cấp thẻ tăng bom loại Sơ cấp => Trung Cấp',\r\n"+
	"              'useForEN':'Upgrade Card Increase Boom type Common => Rate.',\r\n"+
	"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp ',\r\n"+
	"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
	"              'nameVN':'THẺ TĂNG BOM',\r\n"+
	"              'nameEN':'INCREASE BOOM CARD'\r\n"+
	"	}";	

	
	/// <summary>
	/// Same layout as the Common template above: code, a starting quantity of 0, tier in VN and EN,
	/// use text, upgrade cost (1500 gold and 10 cards of this tier) and name. Keys and values are
	/// single-quoted, so whatever parses these strings must accept single quotes; the \r\n breaks
	/// and indentation are only layout.
	/// </summary>
	public const string INFO_INCREASE_BOOM_RATE = 
		 "{\r\n"+      
		"              'code': 'INCREASE_BOOM_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ tăng bom loại Trung cấp => Cao Cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Boom type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG BOM',\r\n"+
		"              'nameEN':'INCREASE BOOM CARD'\r\n"+
		"	}";	


	/// <summary>
	/// Mythical is the top tier. Its use text states the card's effect (3 more bombs here) instead
	/// of an upgrade path, and its upgrade text says the card is already at the highest level.
	/// </summary>
	public const string INFO_INCREASE_BOOM_MYTHICAL = 
		 "{\r\n"+      
		"              'code': 'INCREASE_BOOM_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng số lượng bom thêm 3',\r\n"+
		"              'useForEN':'Increase quantity boom up 3.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG BOM',\r\n"+
		"              'nameEN':'INCREASE BOOM CARD'\r\n"+
		"	}";	


	//DECREASE_TIME_EXPLOSION CARD.
	public const string INFO_DECREASE_TIME_EXPLOSION_COMMON = 
		"{\r\n"+      
		"              'code': 'DECREASE_TIME_EXPLOSION_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Giảm thời gian bom nổ Sơ Cấp => Trung Cấp',\r\n"+
		"              'useForEN':'Upgrade Card Decrease Time Explosion type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ GIẢM THỜI GIAN BOM NỔ',\r\n"+
		"              'nameEN':'DECREASE TIME BOOM CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the explosion-time card, needing the same 1500 gold and 10 Rate cards to move
	/// up to Mythical.
	/// </summary>
	public const string INFO_DECREASE_TIME_EXPLOSION_RATE = 
		"{\r\n"+      
		"              'code': 'DECREASE_TIME_EXPLOSION_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Giảm thời gian bom nổ Trung Cấp => Cao Cấp',\r\n"+
		"              'useForEN':'Upgrade Card Decrease Time Explosion type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ GIẢM THỜI GIAN BOM NỔ',\r\n"+
		"              'nameEN':'DECREASE TIME BOOM CARD'\r\n"+
		"	}";	
		
	
	/// <summary>
	/// At Mythical the card states its effect, cutting bomb explosion time by 0.45 seconds, and
	/// reports that no further upgrade exists.
	/// </summary>
	public const string INFO_DECREASE_TIME_EXPLOSION_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'DECREASE_TIME_EXPLOSION_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Giảm thời gian bom nổ  đi 0.45 giây',\r\n"+
		"              'useForEN':'Decrease time explosion of boom 0.45 seconds',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ GIẢM THỜI GIAN BOM NỔ',\r\n"+
		"              'nameEN':'DECREASE TIME BOOM CARD'\r\n"+
		"	}";	
	
	//INCREASE_EXP CARD. 
	public const string INFO_INCREASE_EXP_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_EXP_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng kinh nghiệm Sơ Cấp => Trung Cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Exp type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG KINH NGHIỆM',\r\n"+
		"              'nameEN':'INCREASE EXP CARD'   \r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the experience card, with the same upgrade cost of 1500 gold and 10 cards as
	/// every other Common and Rate template.
	/// </summary>
	public const string INFO_INCREASE_EXP_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_EXP_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng kinh nghiệm Trung Cấp => Cao Cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Exp type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG KINH NGHIỆM',\r\n"+
		"              'nameEN':'INCREASE EXP CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Mythical experience card, whose stated effect is 20 % more experience per map.
	/// </summary>
	public const string INFO_INCREASE_EXP_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'INCREASE_EXP_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng kinh nghiệm nhân vật thêm 20 %',\r\n"+
		"              'useForEN':'Increase exp of hero each map 20 %.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG KINH NGHIỆM',\r\n"+
		"              'nameEN':'INCREASE EXP CARD'\r\n"+
		"	}";	
	

	//INCREASE GOLD CARD
	public const string INFO_INCREASE_GOLD_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_GOLD_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng vàng Sơ cấp => Trung cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Gold type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG VÀNG',\r\n"+
		"              'nameEN':'INCREASE GOLD CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the gold card; its code and quantity fields follow the layout of every template
	/// in INFO_CARD.
	/// </summary>
	public const string INFO_INCREASE_GOLD_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_GOLD_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng vàng Trung cấp => Cao cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Gold type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG VÀNG',\r\n"+
		"              'nameEN':'INCREASE GOLD CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Mythical gold card, whose stated effect is 20 % more gold received.
	/// </summary>
	public const string INFO_INCREASE_GOLD_MYTHICAL = 
		 "{\r\n"+      
		"              'code': 'INCREASE_GOLD_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng lượng vàng nhận được thêm 20%',\r\n"+
		"              'useForEN':'Increase gold of hero each map 20 %.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG VÀNG',\r\n"+
		"              'nameEN':'INCREASE GOLD CARD'\r\n"+
		"	}";	
		
	//INCREASE_LIFE CARD. 
	public const string INFO_INCREASE_LIFE_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_LIFE_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng mạng Sơ cấp => Trung cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Life type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG MẠNG',\r\n"+
		"              'nameEN':'INCREASE LIFE CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the life card; its code uses LIFE, matching its INFO_CARD key and listTYPE
	/// entry.
	/// </summary>
	public const string INFO_INCREASE_LIFE_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_LIFE_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng mạng Trung cấp => Cao cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Life type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG MẠNG',\r\n"+
		"              'nameEN':'INCREASE LIFE CARD'\r\n"+
		"	}";	
	
	/// <summary>
	/// Mythical life card, whose stated effect is 3 extra lives for the hero.
	/// </summary>
	public const string INFO_INCREASE_LIFE_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'INCREASE_LIFE_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng mạng nhân vật thêm 3',\r\n"+
		"              'useForEN':'Increase Life of hero up 3',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG MẠNG',\r\n"+
		"              'nameEN':'INCREASE LIFE CARD'\r\n"+
		"	}";	
		
	
	//INCREASE_BOOM_LENGTH CARD. 
	public const string INFO_INCREASE_BOOM_LENGTH_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_BOOM_LENGTH_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng độ dài bom Sơ cấp => Trung cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Boom Length type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG ĐỘ DÀI BOM',\r\n"+
		"              'nameEN':'INCREASE BOOM LENGTH CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the bomb-length card, upgraded to Mythical for 1500 gold and 10 Rate cards.
	/// </summary>
	public const string INFO_INCREASE_BOOM_LENGTH_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_BOOM_LENGTH_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng độ dài bom Trung cấp => Cao cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Boom Length type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG ĐỘ DÀI BOM',\r\n"+
		"              'nameEN':'INCREASE BOOM LENGTH CARD'\r\n"+
		"	}";	
	
	/// <summary>
	/// Mythical bomb-length card, whose stated effect is 3 more units of bomb length.
	/// </summary>
	public const string INFO_INCREASE_BOOM_LENGTH_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'INCREASE_BOOM_LENGTH_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng độ dài bom thêm 3',\r\n"+
		"              'useForEN':'Increase length boom up 3.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG ĐỘ DÀI BOM',\r\n"+
		"              'nameEN':'INCREASE BOOM LENGTH CARD'\r\n"+
		"	}";	
		
	//INCREASE SPEED CARD.
	public const string INFO_INCREASE_SPEED_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_SPEED_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng tốc độ Sơ cấp => Trung cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Speed type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG TỐC ĐỘ',\r\n"+
		"              'nameEN':'INCREASE SPEED CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the speed card, with the same template layout and upgrade cost as the other
	/// Rate cards.
	/// </summary>
	public const string INFO_INCREASE_SPEED_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_SPEED_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng tốc độ Trung cấp => Cao cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Speed type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG TỐC ĐỘ',\r\n"+
		"              'nameEN':'INCREASE SPEED CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Mythical speed card; its stated effect is a flat 25 added to hero speed, not a percentage.
	/// </summary>
	public const string INFO_INCREASE_SPEED_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'INCREASE_SPEED_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng tốc độ nhân vật thêm 25',\r\n"+
		"              'useForEN':'Increase speed of hero each map 25.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG TỐC ĐỘ',\r\n"+
		"              'nameEN':'INCREASE SPEED CARD'\r\n"+
		"	}";	
		
	//INCREASE DROP ITEM CARD. 
	public const string INFO_INCREASE_DROP_ITEM_COMMON = 
		"{\r\n"+      
		"              'code': 'INCREASE_DROP_ITEM_COMMON',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Sơ cấp',\r\n"+
		"              'typeEN':'Common',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng tỉ lệ rơi đồ Sơ cấp => Trung cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Speed type Commond => Rate.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Sơ cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Common',\r\n"+
		"              'nameVN':'THẺ TĂNG TỈ LỆ RƠI ĐỒ',\r\n"+
		"              'nameEN':'INCREASE DROP ITEM CARD'\r\n"+
		"	}";	
		
	/// <summary>
	/// Rate tier of the drop-item card, the last kind in INFO_CARD and listTYPE.
	/// </summary>
	public const string INFO_INCREASE_DROP_ITEM_RATE = 
		"{\r\n"+      
		"              'code': 'INCREASE_DROP_ITEM_RATE',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Trung cấp',\r\n"+
		"              'typeEN':'Rate',\r\n"+
		"              'useForVN':'Nâng cấp thẻ Tăng tỉ lệ rơi đồ Trung Cấp => Cao cấp',\r\n"+
		"              'useForEN':'Upgrade Card Increase Speed type Rate => Mythical.',\r\n"+
		"              'upgradeVN':'Cần 1500 vàng và 10 thẻ Trung cấp',\r\n"+
		"              'upgradeEN':'Need 1500 gold and 10 card type Rate',\r\n"+
		"              'nameVN':'THẺ TĂNG TỈ LỆ RƠI ĐỒ',\r\n"+
		"              'nameEN':'INCREASE DROP ITEM CARD'\r\n"+
		"	}";	
	
	/// <summary>
	/// Mythical drop-item card, whose stated effect is a 20 % higher item drop rate in a map.
	/// </summary>
	public const string INFO_INCREASE_DROP_ITEM_MYTHICAL = 
		"{\r\n"+      
		"              'code': 'INCREASE_DROP_ITEM_MYTHICAL',\r\n"+
		"	          'quantity':0,\r\n"+
		"              'typeVN':'Cao cấp',\r\n"+
		"              'typeEN':'Mythical',\r\n"+
		"              'useForVN':'Tăng tỉ lệ rơi đồ thêm 20 %',\r\n"+
		"              'useForEN':'Increase drop item in map 20 %.',\r\n"+
		"              'upgradeVN':'Đã ở mức cao nhất.',\r\n"+
		"              'upgradeEN':'Card is Highest level',\r\n"+
		"              'nameVN':'THẺ TĂNG TỈ LỆ RƠI ĐỒ',\r\n"+
		"              'nameEN':'INCREASE DROP ITEM CARD'\r\n"+
		"	}";	


	/// <summary>
	/// Starts with all 24 codes, three tiers per kind, in the same order as INFO_CARD. restore
	/// shrinks this list and restoreAll replaces it, so during a round it holds only the codes not
	/// yet restored.
	/// </summary>
	public static List<string> listTYPE= new List<string>{  "INCREASE_BOOM_COMMON",
																			"INCREASE_BOOM_RATE",
																			"INCREASE_BOOM_MYTHICAL",
																			"DECREASE_TIME_EXPLOSION_COMMON",
																			"DECREASE_TIME_EXPLOSION_RATE",
																			"DECREASE_TIME_EXPLOSION_MYTHICAL",
																			"INCREASE_EXP_COMMON",
																			"INCREASE_EXP_RATE",
																			"INCREASE_EXP_MYTHICAL",
																			"INCREASE_GOLD_COMMON",
																			"INCREASE_GOLD_RATE",
																			"INCREASE_GOLD_MYTHICAL",
																			"INCREASE_LIFE_COMMON",
																			"INCREASE_LIFE_RATE",
																			"INCREASE_LIFE_MYTHICAL",
																			"INCREASE_BOOM_LENGTH_COMMON",
																			"INCREASE_BOOM_LENGTH_RATE",
																			"INCREASE_BOOM_LENGTH_MYTHICAL",
																			"INCREASE_SPEED_COMMON",
																			"INCREASE_SPEED_RATE",
																			"INCREASE_SPEED_MYTHICAL",
																			"INCREASE_DROP_ITEM_COMMON",
																			"INCREASE_DROP_ITEM_RATE",
																			"INCREASE_DROP_ITEM_MYTHICAL"


		};
	/// <summary>
	/// A copy of the full 24-code list, taken during static setup. It must stay declared after
	/// listTYPE: initializers run in textual order, and copying a still-null listTYPE would throw
	/// ArgumentNullException. Because restoreAll copies from it every time, any change made to it
	/// carries into every later round.
	/// </summary>
	public static List<string> listBackUp = new List<string>(listTYPE);
	
	/// <summary>
	/// Builds the Card for one code with a saved quantity and marks that code as done by removing
	/// it from listTYPE. Remove drops only the first match and just returns false when the code is
	/// absent (already restored this round, or not a listed code). In that case the Card is still
	/// built, but restoreAll will not build it again.
	/// </summary>
	public static void restore(string _name,int quantity){
		listTYPE.Remove(_name);
		// A new Card is made on every call; nothing here keeps a reference to it after the method
		// returns.
		Card c = new Card();
		c.code =_name;
		// The code is assigned before init is called and the quantity only after it; restoreAll
		// uses the same order.
		c.init();
		c.setQuantity(quantity);
	}
	
	/// <summary>
	/// Finishes a round of restores. Every code left in listTYPE gets a Card with quantity 0, then
	/// the list is refilled. Example: after restore("INCREASE_GOLD_RATE", 4) and
	/// restore("INCREASE_EXP_COMMON", 2), listTYPE holds 22 codes, so this builds 22 cards at
	/// quantity 0 and resets the list to 24. Called with no prior restore, it zeroes all 24.
	/// </summary>
	public static void restoreAll(){
		// The loop body never changes listTYPE, so Count stays fixed while it runs.
		for(int i = 0; i<listTYPE.Count ;i++){
			Card c = new Card();
			c.code =listTYPE[i];
			c.init();
			// Zero is the quantity for every card not passed to restore in this round, whatever
			// value it held before.
			c.setQuantity(0);
		}	
		// Assigns a fresh copy instead of clearing and refilling the list. A reference to the old
		// list taken earlier keeps the shortened contents, while listTYPE itself is full again for
		// the next round of restore calls.
		listTYPE = new List<string>(listBackUp);
	}
}
