/*
 * Holds thirty JSON texts, one for each level from 1 to 30, and a static map D from the level
 * number to its text. Each text is an object with a list L, and each entry in L has a code, a type
 * of COMMON or RATE, and an integer amount. Levels 1 to 19 have two entries each, and levels 20 to
 * 30 have three. The data is all static, so it can be read without an instance even though the
 * class derives from MonoBehaviour.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class NINJA_DROPDEFINE : MonoBehaviour
{
    /// <summary>
    /// Keyed by level, and only 1 to 30 are present: D[0] or D[31] throws KeyNotFoundException,
    /// while TryGetValue returns false.
    /// </summary>
    public static Dictionary<int, string> D;
    /// <summary>
    /// Does nothing; all of the data lives in static members.
    /// </summary>
    public NINJA_DROPDEFINE()
    {

    }
    /// <summary>
    /// Levels 1 to 4 each introduce two new codes, so all eight codes used anywhere in the table
    /// have appeared by level 4.
    /// </summary>
    public const string LV1 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM',
        'type':'COMMON',
        'amount':1
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'COMMON',
        'amount':1
       }
        ]    
    }";
    /// <summary>
    /// Levels 1 to 10 use only COMMON entries, two per level, and the amounts in levels 1 to 9 stay
    /// between 1 and 3.
    /// </summary>
    public const string LV2 = @"{
    
    'L':[
       {
        'code':'INCREASE_EXP',
        'type':'COMMON',
        'amount':1
       },
       {
        'code':'INCREASE_GOLD',
        'type':'COMMON',
        'amount':2
       }
        ]    
    }";
    public const string LV3 = @"{
    
    'L':[
       {
        'code':'INCREASE_LIFE',
        'type':'COMMON',
        'amount':1
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }";
    public const string LV4 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_DROP_ITEM',
        'type':'COMMON',
        'amount':2
       }
        ]    
    }";
    public const string LV5 = @"{
    
    'L':[
       {
        'code':'INCREASE_LIFE',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_DROP_ITEM',
        'type':'COMMON',
        'amount':1
       }
        ]    
    }";
    /// <summary>
    /// Levels 6 through 10 all pair INCREASE_SPEED with INCREASE_BOOM_LENGTH and differ only in
    /// their amounts.
    /// </summary>
    public const string LV6 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':2
       }
        ]    
    }";
    /// <summary>
    /// LV7 and LV8 hold identical entries: speed 2 and boom length 3.
    /// </summary>
    public const string LV7 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }";
    public const string LV8 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }";
    public const string LV9 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }";
    /// <summary>
    /// These amounts of 5 are the largest in the table; every other amount is between 1 and 4.
    /// </summary>
    public const string LV10 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':5
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':5
       }
        ]    
    }";
    /// <summary>
    /// Levels 11 to 19 each list one COMMON entry followed by one RATE entry.
    /// </summary>
    public const string LV11 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':2
       }
        ]    
    }";
    /// <summary>
    /// In levels 12 to 17, the COMMON code repeats the previous level's RATE code. Level 11 has
    /// DECREASE_TIME_EXPLOSION as its RATE entry, level 12 has it as COMMON, and so on up to
    /// INCREASE_SPEED in level 17.
    /// </summary>
    public const string LV12 = @"{
    
    'L':[
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_EXP',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    public const string LV13 = @"{
    
    'L':[
       {
        'code':'INCREASE_EXP',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_GOLD',
        'type':'RATE',
        'amount':4
       }
        ]    
    }";
    public const string LV14 = @"{
    
    'L':[
       {
        'code':'INCREASE_GOLD',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':1
       }
        ]    
    }";
    public const string LV15 = @"{
    
    'L':[
       {
        'code':'INCREASE_LIFE',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':2
       }
        ]    
    }";
    public const string LV16 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_SPEED',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    public const string LV17 = @"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_DROP_ITEM',
        'type':'RATE',
        'amount':1
       }
        ]    
    }";
    /// <summary>
    /// Uses the codes of level 14 (gold as COMMON, life as RATE) with amounts 3 and 2 instead of 4
    /// and 1.
    /// </summary>
    public const string LV18 = @"{
    
    'L':[
       {
        'code':'INCREASE_GOLD',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':2
       }
        ]    
    }";
    /// <summary>
    /// Uses the codes of level 16 with boom length 3 instead of 4 and the same speed rate of 3.
    /// </summary>
    public const string LV19 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_SPEED',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    /// <summary>
    /// The first level with three entries and the only level without a COMMON entry; all three
    /// amounts are 3.
    /// </summary>
    public const string LV20 = @"{
    
    'L':[
       {
        'code':'INCREASE_DROP_ITEM',
        'type':'RATE',
        'amount':3
       },
       {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':3
       },
        {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    /// <summary>
    /// From here to level 30, each level lists one COMMON entry followed by two RATE entries.
    /// </summary>
    public const string LV21 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':2
       },
        {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':2
       }
        ]    
    }";
    public const string LV22 = @"{
    
    'L':[
        {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':2
       },
        {
        'code':'INCREASE_SPEED',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    public const string LV23 = @"{
    
    'L':[
        {
        'code':'INCREASE_GOLD',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_EXP',
        'type':'RATE',
        'amount':2
       },
        {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':4
       }
        ]    
    }";
    /// <summary>
    /// A code can appear twice with different types: here DECREASE_TIME_EXPLOSION is both COMMON 3
    /// and RATE 4, and level 26 does the same with INCREASE_LIFE.
    /// </summary>
    public const string LV24 = @"{
    
    'L':[
        {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':4
       },
        {
        'code':'INCREASE_GOLD',
        'type':'RATE',
        'amount':1
       }
        ]    
    }";
    /// <summary>
    /// Uses level 21's codes in the same order, with amounts 3, 4 and 2 instead of 4, 2 and 2.
    /// </summary>
    public const string LV25 = @"{
    
    'L':[
       {
        'code':'INCREASE_BOOM',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':4
       },
        {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':2
       }
        ]    
    }";
    public const string LV26 = @"{
    
    'L':[
        {
        'code':'INCREASE_LIFE',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':4
       },
        {
        'code':'INCREASE_GOLD',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    public const string LV27 = @"{
    
    'L':[
        {
        'code':'INCREASE_GOLD',
        'type':'COMMON',
        'amount':3
       },
       {
        'code':'INCREASE_EXP',
        'type':'RATE',
        'amount':4
       },
        {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':4
       }
        ]    
    }";
    public const string LV28 = @"{
    
    'L':[
        {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_EXP',
        'type':'RATE',
        'amount':3
       },
        {
        'code':'INCREASE_DROP_ITEM',
        'type':'RATE',
        'amount':3
       }
        ]    
    }";
    /// <summary>
    /// Matches level 21 except that the boom length rate is 4 instead of 2.
    /// </summary>
    public const string LV29 = @"{
    
    'L':[
        {
        'code':'INCREASE_BOOM',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'DECREASE_TIME_EXPLOSION',
        'type':'RATE',
        'amount':2
       },
        {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'RATE',
        'amount':4
       }
        ]    
    }";
    /// <summary>
    /// All three amounts in this last level are 4.
    /// </summary>
    public const string LV30 = @"{
    
    'L':[
       {
        'code':'INCREASE_EXP',
        'type':'COMMON',
        'amount':4
       },
       {
        'code':'INCREASE_LIFE',
        'type':'RATE',
        'amount':4
       },
        {
        'code':'INCREASE_SPEED',
        'type':'RATE',
        'amount':4
       }
        ]    
    }";
    /// <summary>
    /// Runs once, before D is first accessed. Dictionary.Add throws on a repeated key, so each
    /// level number must be added only once.
    /// </summary>
    static NINJA_DROPDEFINE()
    {
        D = new Dictionary<int, string>();
        D.Add(1,LV1);
        D.Add(2,LV2);
        D.Add(3,LV3);
        D.Add(4,LV4);
        D.Add(5,LV5);
        D.Add(6,LV6);
        // Keys 7 and 8 get inline literals with the same text as LV7 and LV8 instead of those
        // constants, so editing LV7 or LV8 alone does not change D.
        D.Add(7,@"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }");
        D.Add(8,@"{
    
    'L':[
       {
        'code':'INCREASE_SPEED',
        'type':'COMMON',
        'amount':2
       },
       {
        'code':'INCREASE_BOOM_LENGTH',
        'type':'COMMON',
        'amount':3
       }
        ]    
    }");
        // Keys 9 to 30 map directly to the constants of the same number.
        D.Add(9,LV9);
        D.Add(10,LV10);
        D.Add(11, LV11);
        D.Add(12, LV12);
        D.Add(13, LV13);
        D.Add(14, LV14);
        D.Add(15, LV15);
        D.Add(16, LV16);
        D.Add(17, LV17);
        D.Add(18, LV18);
        D.Add(19, LV19);
        D.Add(20, LV20);
        D.Add(21, LV21);
        D.Add(22, LV22);
        D.Add(23, LV23);
        D.Add(24, LV24);
        D.Add(25, LV25);
        D.Add(26, LV26);
        D.Add(27, LV27);
        D.Add(28, LV28);
        D.Add(29, LV29);
        D.Add(30, LV30);
    }
}
