/*
 * Keeps a second per-level drop table with 30 entries, keyed 1 to 30, whose strings match those in
 * UFO_DROPDEFINE entry for entry. Each value is a single-quoted JSON-style object with an 'L'
 * array of elements holding 'code', 'type' (COMMON or RATE) and an integer 'amount'. Levels up to
 * 19 carry two elements and levels 20 to 30 carry three. Callers fetch a string from D by level
 * and parse it themselves, so editing one table does not change the other.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All members are static or const, so the MonoBehaviour base adds no per-instance data, and the
/// table can be read through the class name without any component in a scene.
/// </summary>
public class ZOMBIE_DROPDEFINE : MonoBehaviour {

	/// <summary>
	/// The dictionary covers exactly keys 1 to 30. A level outside that range makes the indexer
	/// throw KeyNotFoundException, whereas TryGetValue returns false. Because the field is public,
	/// static and writable, replacing it or one of its entries affects every reader. The constants
	/// can be referenced here before their declarations because const values are resolved at
	/// compile time.
	/// </summary>
	public static Dictionary<int, string> D = new Dictionary<int, string> ()
	{

		{1, LV1 },
		{2, LV2 },
		{3, LV3 },
		{4, LV4 },
		{5, LV5 },
		{6, LV6 },
		{7, LV7 },
		{8, LV8 },
		{9, LV9 },
		{10, LV10 },
		{11, LV11 },
		{12, LV12 },
		{13, LV13 },
		{14, LV14 },
		{15, LV15 },
		{16, LV16 },
		{17, LV17 },
		{18, LV18 },
		{19, LV19 },
		{20, LV20 },
		{21, LV21 },
		{22, LV22 },
		{23, LV23 },
		{24, LV24 },
		{25, LV25 },
		{26, LV26 },
		{27, LV27 },
		{28, LV28 },
		{29, LV29 },
		{30, LV30 }



	};

	/// <summary>
	/// The \r\n sequences and spaces inside each string are only formatting that a JSON-style
	/// parser treats as whitespace. Level 1 gives INCREASE_BOOM COMMON 1 and
	/// DECREASE_TIME_EXPLOSION COMMON 1. Every element in levels 1 to 10 is COMMON.
	/// </summary>
	public const string LV1 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV2 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV3 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV4 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV5 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV6 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// This level and the next one contain identical lists, INCREASE_SPEED COMMON 2 and
	/// INCREASE_BOOM_LENGTH COMMON 3, so going from level 7 to level 8 brings no change in drops.
	/// </summary>
	public const string LV7 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV8 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV9 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Level 10 uses amount 5 for both elements, the highest amount anywhere in the table. Levels 1
	/// to 9 never go above 3, and levels 11 to 30 never go above 4.
	/// </summary>
	public const string LV10 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':5\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':5\r\n       }\r\n        ]    \r\n    }";

	/// <summary>
	/// Levels 11 to 19 each pair one COMMON element with one RATE element, always in that order.
	/// For example, level 12 gives DECREASE_TIME_EXPLOSION COMMON 2 and then INCREASE_EXP RATE 3.
	/// </summary>
	public const string LV11 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV12 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV13 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	public const string LV14 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV15 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV16 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV17 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'RATE',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV18 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV19 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Level 20 breaks the pattern: it has three elements, all RATE with amount 3, and no COMMON
	/// element at all. Any reader that assumes two elements per list, or a COMMON first element,
	/// must handle this level.
	/// </summary>
	public const string LV20 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";

	/// <summary>
	/// Each list from level 21 to 30 holds one COMMON element followed by two RATE elements. Levels
	/// 21, 25 and 29 share the codes INCREASE_BOOM, DECREASE_TIME_EXPLOSION and
	/// INCREASE_BOOM_LENGTH in that order and differ only in amounts.
	/// </summary>
	public const string LV21 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV22 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV23 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// DECREASE_TIME_EXPLOSION appears twice here, as COMMON 3 and as RATE 4, so one list can hold
	/// the same code under two types. A consumer that merges or looks up elements by code alone
	/// would drop one of them.
	/// </summary>
	public const string LV24 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'RATE',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV25 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// INCREASE_LIFE repeats with COMMON 3 and RATE 4, the second level in the table where one code
	/// appears under both types.
	/// </summary>
	public const string LV26 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV27 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	public const string LV28 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n        {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV29 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Level 30 is the final key. Adding level 31 needs both a new constant and a new entry in D,
	/// because the dictionary initializer names each key explicitly.
	/// </summary>
	public const string LV30 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
}
