/*
 * Maps level numbers 1 through 30 to drop tables written as JSON-like text, in which single quotes
 * stand where JSON uses double quotes. Each table is an object whose 'L' array lists entries, and
 * each entry has a 'code' naming a stat, a 'type' of COMMON or RATE, and an integer 'amount'. The
 * static constructor fills the shared dictionary D once, keyed by level, before D is first read.
 * Callers take a level's text from D and must interpret it themselves, because nothing here parses
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static or constant, so reading D or a level text
/// needs no instance attached to a GameObject.
/// </summary>
public class PIRATE_DROPDEFINE : MonoBehaviour
{
    /// <summary>
    /// Levels 1 to 10 each hold exactly two entries, both of type COMMON. Across all thirty levels
    /// only eight distinct codes appear, and every amount lies between 1 and 5.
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
    /// LV7 and LV8 carry identical text: INCREASE_SPEED COMMON 2 and INCREASE_BOOM_LENGTH COMMON 3.
    /// Levels 7 and 8 therefore drop the same table.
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
    /// Holds the largest amounts in the table, INCREASE_SPEED and INCREASE_BOOM_LENGTH at 5 each.
    /// No other level goes above 4.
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
    /// Levels 11 to 19 keep two entries but make the second one RATE while the first stays COMMON.
    /// For example, level 11 pairs INCREASE_BOOM COMMON 2 with DECREASE_TIME_EXPLOSION RATE 2.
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
    /// Level 20 is the first level with three entries and the only one whose entries are all RATE.
    /// Code reading 'L' therefore has to handle both two and three entries, and cannot rely on a
    /// COMMON entry coming first.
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
    /// Levels 21 to 30 each hold three entries, one COMMON entry followed by two RATE entries. LV21
    /// and LV29 differ only in the INCREASE_BOOM_LENGTH rate amount, 2 against 4.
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
    /// The same code can appear twice in one level with different types. Here
    /// DECREASE_TIME_EXPLOSION has COMMON 3 and RATE 4, so collecting the entries into a map keyed
    /// by code alone would drop one of them.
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
    /// Like level 24, this level lists one code twice: INCREASE_LIFE COMMON 3 and RATE 4, followed
    /// by INCREASE_GOLD RATE 3.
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
    /// Level 30 is the highest key placed in D. It pairs INCREASE_EXP COMMON 4 with INCREASE_LIFE
    /// and INCREASE_SPEED, both RATE 4.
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
    /// Only the static constructor fills this field, with keys 1 through 30 and no others. The
    /// field is public and not readonly, so assigning it elsewhere replaces the whole table for
    /// every reader. Reading a key outside 1..30 through the indexer throws KeyNotFoundException,
    /// while TryGetValue returns false instead.
    /// </summary>
    public static Dictionary<int, string> D;

    /// <summary>
    /// Runs once, before the first access to D. Reading one of the const strings does not trigger
    /// it, because C# compiles const uses into the literal text at the point of use.
    /// </summary>
    static PIRATE_DROPDEFINE(){
        // The table is built in a local and published to D only after the last Add, so readers
        // never see a partly filled table.
        Dictionary<int, string> dict = new Dictionary<int, string>();
        // Dictionary.Add throws ArgumentException on a repeated key, so each level number must
        // appear once. A duplicate would make the static constructor throw, and any later use of
        // the type would then raise TypeInitializationException.
        dict.Add(1,LV1);
        dict.Add(2,LV2);
        dict.Add(3,LV3);
        dict.Add(4,LV4);
        dict.Add(5,LV5);
        dict.Add(6,LV6);
        // Key 7 is given a literal whose text matches LV7 rather than the LV7 constant itself.
        // Editing LV7 alone therefore leaves what D returns for level 7 unchanged.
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
        // Key 8 likewise takes its own literal, matching LV8, so this text and LV8 must be edited
        // together.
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
        // From level 9 through 30, each key again takes its matching LV constant.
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
