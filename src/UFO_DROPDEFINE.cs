/*
 * Holds a fixed table of drop definitions for levels 1 through 30, where each level maps to a text
 * block that describes a list of stat changes. Every block has one array under the key 'L', and
 * each element carries a 'code', a 'type' of either COMMON or RATE, and an integer 'amount'.
 * Levels 1 to 19 list two elements, and levels 20 to 30 list three. Nothing here parses the text,
 * so readers look up D by level and decode the string with a parser that accepts single-quoted
 * names and values, which standard JSON does not allow.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but keeps no instance state, since every member is static or const,
/// so callers read the table through the type name without needing a component placed in a scene.
/// </summary>
public class UFO_DROPDEFINE : MonoBehaviour {

	/// <summary>
	/// Maps a level number to its definition string. The keys run without gaps from 1 to 30, so the
	/// indexer throws KeyNotFoundException for 0, 31 or a negative level, while TryGetValue returns
	/// false instead. The field is public, static and not readonly, so any code can swap the
	/// dictionary or change an entry, and every later reader sees that change. Using the LV
	/// constants before their declarations is valid because const values are fixed at compile time,
	/// not during static initialization.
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
		{30, LV30 },

	};


	/// <summary>
	/// The escaped carriage returns, line feeds and spaces only lay out the text, and a JSON-style
	/// parser skips that whitespace, so the content is just the 'L' array. Keep 'amount' as an
	/// unquoted integer so it reads back as a number. Level 1 lists INCREASE_BOOM and
	/// DECREASE_TIME_EXPLOSION, both COMMON with amount 1.
	/// </summary>
	public const string LV1 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV2 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV3 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV4 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV5 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'COMMON',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV6 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Levels 7 and 8 hold exactly the same two elements, INCREASE_SPEED 2 and INCREASE_BOOM_LENGTH
	/// 3, so moving from level 7 to level 8 produces the same list.
	/// </summary>
	public const string LV7 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV8 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':2\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV9 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Level 10 has the largest amounts in the table, 5 for both elements. Below it no amount
	/// exceeds 3, and from level 11 onward no amount exceeds 4.
	/// </summary>
	public const string LV10 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':5\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'COMMON',\r\n        'amount':5\r\n       }\r\n        ]    \r\n    }";

	/// <summary>
	/// From here through level 19, each list puts one COMMON element first and one RATE element
	/// second. For example, level 11 gives INCREASE_BOOM COMMON 2 followed by
	/// DECREASE_TIME_EXPLOSION RATE 2.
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
	/// Level 20 is the first level with three elements and the only level whose elements are all
	/// RATE, each with amount 3. Code that expects a fixed element count, or at least one COMMON
	/// entry per level, has to cope with this case.
	/// </summary>
	public const string LV20 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";

	/// <summary>
	/// Levels 21 to 30 each list one COMMON element followed by two RATE elements. Levels 21, 25
	/// and 29 use the same three codes and types in the same order and differ only in their
	/// amounts. For example, level 21 has INCREASE_BOOM_LENGTH RATE 2 where level 29 has 4.
	/// </summary>
	public const string LV21 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	public const string LV22 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV23 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// A code can appear twice in one list when its types differ. Here DECREASE_TIME_EXPLOSION
	/// appears as COMMON 3 and as RATE 4, so a reader that collects results keyed by code alone
	/// would keep only one of the two.
	/// </summary>
	public const string LV24 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'RATE',\r\n        'amount':1\r\n       }\r\n        ]    \r\n    }";
	public const string LV25 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':2\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// INCREASE_LIFE appears here as both COMMON 3 and RATE 4, the other level where a single code
	/// is listed under both types.
	/// </summary>
	public const string LV26 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV27 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_GOLD',\r\n        'type':'COMMON',\r\n        'amount':3\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	public const string LV28 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'RATE',\r\n        'amount':3\r\n       },\r\n        {\r\n        'code':'INCREASE_DROP_ITEM',\r\n        'type':'RATE',\r\n        'amount':3\r\n       }\r\n        ]    \r\n    }";
	public const string LV29 = "{\r\n    \r\n    'L':[\r\n        {\r\n        'code':'INCREASE_BOOM',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'DECREASE_TIME_EXPLOSION',\r\n        'type':'RATE',\r\n        'amount':2\r\n       },\r\n        {\r\n        'code':'INCREASE_BOOM_LENGTH',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
	/// <summary>
	/// Level 30 is the last key. To add a level, declare a new constant and add a matching entry to
	/// D, because D lists its keys one by one rather than gathering the constants automatically.
	/// </summary>
	public const string LV30 = "{\r\n    \r\n    'L':[\r\n       {\r\n        'code':'INCREASE_EXP',\r\n        'type':'COMMON',\r\n        'amount':4\r\n       },\r\n       {\r\n        'code':'INCREASE_LIFE',\r\n        'type':'RATE',\r\n        'amount':4\r\n       },\r\n        {\r\n        'code':'INCREASE_SPEED',\r\n        'type':'RATE',\r\n        'amount':4\r\n       }\r\n        ]    \r\n    }";
}
