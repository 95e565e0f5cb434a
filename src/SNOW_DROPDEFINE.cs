/*
 * Stores the drop tables for levels 1 through 30 as JSON-like text with single-quoted names and
 * values. Each table carries an 'L' array whose entries pair a stat 'code' with a 'type' of COMMON
 * or RATE and an integer 'amount'. The texts match PIRATE_DROPDEFINE level for level, but the two
 * classes keep separate copies, so changing one does not change the other. D is built once by the
 * static constructor, and parsing the text is left to whoever reads it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inherits MonoBehaviour, yet all members are static or constant, so no component instance is
/// needed to read the table.
/// </summary>
public class SNOW_DROPDEFINE : MonoBehaviour
{
    /// <summary>
    /// Levels 1 to 10 have two entries each, and both are COMMON. The eight codes used here are the
    /// only ones in the table, with amounts from 1 up to 5.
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
    /// LV7 and LV8 hold the same entries, INCREASE_SPEED COMMON 2 and INCREASE_BOOM_LENGTH COMMON
    /// 3, so both levels yield one identical table.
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
    /// Carries the biggest amounts of any level, 5 for INCREASE_SPEED and 5 for
    /// INCREASE_BOOM_LENGTH. Every other level stays at 4 or below.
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
    /// From level 11 to 19 the first entry stays COMMON and the second becomes RATE. Level 11, for
    /// instance, gives INCREASE_BOOM COMMON 2 and DECREASE_TIME_EXPLOSION RATE 2.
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
    /// The only level made entirely of RATE entries, and the first to list three of them. Readers
    /// of 'L' must cope with two or three entries and with no leading COMMON entry.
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
    /// Levels 21 to 30 have three entries each, a COMMON one followed by two RATE ones. LV29
    /// matches this level except for an INCREASE_BOOM_LENGTH rate of 4 instead of 2.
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
    /// DECREASE_TIME_EXPLOSION occurs here twice, as COMMON 3 and as RATE 4. Entries gathered into
    /// a map keyed only by code would therefore lose one of the two.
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

    /// <summary>
    /// INCREASE_LIFE is repeated here as COMMON 3 and RATE 4, as in level 24, and is followed by
    /// INCREASE_GOLD RATE 3.
    /// </summary>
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
    /// The last key stored in D. It gives INCREASE_EXP COMMON 4 plus INCREASE_LIFE and
    /// INCREASE_SPEED at RATE 4 each.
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
    /// Holds exactly the keys 1 to 30 after the static constructor finishes. The field is public
    /// and writable, so any assignment swaps the table for all readers. The indexer throws
    /// KeyNotFoundException for other levels, such as 0 or 31, while TryGetValue just returns
    /// false.
    /// </summary>
    public static Dictionary<int, string> D;

    /// <summary>
    /// Executes a single time, before D is first touched. Using an LV constant does not run it,
    /// because the compiler copies const text straight into the code that uses it.
    /// </summary>
    static SNOW_DROPDEFINE(){
        // D is set only after all thirty adds complete, so it is never seen half built.
        Dictionary<int, string> dict = new Dictionary<int, string>();
        // Add rejects a key already present with ArgumentException. One repeated level number
        // would fail the static constructor and make every later use of the class throw
        // TypeInitializationException.
        dict.Add(1,LV1);
        dict.Add(2,LV2);
        dict.Add(3,LV3);
        dict.Add(4,LV4);
        dict.Add(5,LV5);
        dict.Add(6,LV6);
        // Level 7 is stored from an inline literal equal to LV7, not from the constant, so a
        // change to LV7 does not reach D unless this text changes too.
        dict.Add(7,  @"{
    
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
        // Level 8 also comes from an inline literal equal to LV8, and the two must be kept in step
        // by hand.
        dict.Add(8,  @"{
    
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
        // Levels 9 to 30 are added straight from their LV constants.
        dict.Add(9, LV9);
        dict.Add(10, LV10);
        dict.Add(11, LV11);
        dict.Add(12, LV12);
        dict.Add(13, LV13);
        dict.Add(14, LV14);
        dict.Add(15, LV15);
        dict.Add(16, LV16);
        dict.Add(17, LV17);
        dict.Add(18, LV18);
        dict.Add(19, LV19);
        dict.Add(20, LV20);
        dict.Add(21, LV21);
        dict.Add(22, LV22);
        dict.Add(23, LV23);
        dict.Add(24, LV24);
        dict.Add(25, LV25);
        dict.Add(26, LV26);
        dict.Add(27, LV27);
        dict.Add(28, LV28);
        dict.Add(29, LV29);
        dict.Add(30, LV30);
        D = dict;
    }
}
