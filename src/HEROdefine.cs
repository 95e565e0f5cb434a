/*
 * Holds the static catalogue of playable heroes: string codes, Vietnamese and English display
 * names and descriptions, and a JSON default-stats template per hero that LitJson turns into a
 * Player. Every table is keyed by the same ten code constants, and listTYPE starts with all ten.
 * restore drops a hero from listTYPE and saves the given Player. resetAll then rebuilds each hero
 * still in listTYPE from its template, resets and saves it, and refills listTYPE from listBackUp.
 * Heroes passed to restore before resetAll are therefore skipped by the reset.
 */
using LitJson;
using System;
using System.Collections.Generic;

public class HERODEFINE {

    public const string ROCKY = "ROCKY";
    public const string SUPERHEROU = "SUPERHEROU";
    public const string SPAIDEY = "SPAIDEY";
    public const string SONKUNKAI = "SONKUNKAI";
    public const string MANCAP = "MANCAP";
    public const string BATMOON = "BATMOON";
    public const string ROBBINHUC = "ROBBINHUC";
    public const string LADY_MOON = "LADY MOON";
    public const string RED_FAIRY = "RED FAIRY";
    public const string TSUMUGAI = "TSUMUGAI";


    public const int AMOUNT_HEROCARD_UNLOCL = 10;
    public const int AMOUNT_CARD_UPGRADE = 10;
    public const int AMOUNT_GOLD_UPGRADE = 1000;

    /// <summary>
    /// Collection initializers call Add, so listing one code twice would throw during static
    /// initialization and leave the whole class unusable.
    /// </summary>
    public static Dictionary<string, string> ITEM_NAME_VN = new Dictionary<string, string>
    {
     { ROCKY, "CẬU BÉ CƠ BẢN" },
     { SUPERHEROU, SUPERHEROU },
     { SPAIDEY, SPAIDEY },
     { SONKUNKAI, SONKUNKAI },
     { MANCAP, MANCAP },
     { BATMOON, "NGƯỜI DƠI" },
     { ROBBINHUC, "KHỔNG LỒ HULK" },
     { LADY_MOON, "CÔ GÁI BIẾT BAY 1" },
     { RED_FAIRY, "CÔ GÁI BIẾT BAY 2" },
     { TSUMUGAI, "CÔ GÁI BIẾT BAY 3" },
    };

    public static Dictionary<string, string> ITEM_NAME_EN = new Dictionary<string, string>
    {
     { ROCKY, "BOY DEFAULT" },
     { SUPERHEROU, "XMEN" },
     { SPAIDEY, SPAIDEY },
     { SONKUNKAI, SONKUNKAI },
     { MANCAP, MANCAP },
     { BATMOON, BATMOON },
     { ROBBINHUC, ROBBINHUC },
     { LADY_MOON, LADY_MOON },
     { RED_FAIRY, RED_FAIRY },
     { TSUMUGAI, TSUMUGAI },

    };

    public static Dictionary<string, string> ITEM_DES_VN = new Dictionary<string, string>
    {
     { ROCKY, "Cậu bé thông minh, can đảm ."  },
     { SUPERHEROU, "Siêu anh hùng XMEN ."  },
     { SPAIDEY, "Người nhện bay nhảy linh hoạt" },
     { SONKUNKAI, "Songoku giải cứu thế giới." },
     { MANCAP, "Đội trưởng mẫu mực, hiệp nghĩa"   },
     { BATMOON, "Siêu anh hùng BATMAN" },
     { ROBBINHUC, "Người khổng lồ Hulk" },
     { LADY_MOON, "LADY_MOON" },
     { RED_FAIRY, "Cô gái dễ thương biết bay 2" },
     { TSUMUGAI, "Cô gái dễ thương biết bay 3" },
    };

    public static Dictionary<string, string> ITEM_DES_EN = new Dictionary<string, string>
    {
     { ROCKY, "Smart boy, courageous."  },
     { SUPERHEROU, "Super Hero XMEN."  },
     { SPAIDEY, "Spider-man fly flexible leap" },
     { SONKUNKAI, "Songoku rescue the world." },
     { MANCAP, "Captain model, meaning"   },
     { BATMOON, "Super Hero BATMAN" },
     { ROBBINHUC, "Hulk giant" },
     { LADY_MOON, "Cute girl flying 1" },
     { RED_FAIRY, "Cute girl flying 2" },
     { TSUMUGAI, "Cute girl flying 3" },
    };

    /// <summary>
    /// Keys are the code constants and values are the JSON templates below. Those are const strings
    /// that the compiler inlines, so declaring them after this field is harmless. The 'name' inside
    /// each template equals its key; for example, LADY_MOON maps to a template whose name is 'LADY
    /// MOON'.
    /// </summary>
    public static Dictionary<string, string> INFO_PLAYER = new Dictionary<string, string>
    {
        {ROCKY,INFO_ROCKY },
        {SUPERHEROU,INFO_XMEN },
        {SPAIDEY,INFO_SPIDERMAN},
        {SONKUNKAI,INFO_SONGOKU},
        {MANCAP,INFO_CAPTAIN_AMERICA},
        {BATMOON,INFO_BATMAN},
        {ROBBINHUC,INFO_HULK },
        {LADY_MOON,INFO_GIRL_FLY_1},
        {RED_FAIRY,INFO_GIRL_FLY_2},
        {TSUMUGAI,INFO_GIRL_FLY_3}
    };
    /// <summary>
    /// Default state for a fresh hero: exp, level, levelUpgrade and percent are zero and unLock is
    /// false. resetAll deserializes these templates with JsonMapper.ToObject&lt;Player&gt;.
    /// </summary>
    public const string INFO_ROCKY = @"{
              'exp':0,
	          'name':'ROCKY',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':100,
              'speed':250,
              'boomLength':1,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'BOOM_ARLARM',
              'type':'DEFAULT'
	}";

    public const string INFO_XMEN = @"{
              'exp':0,
	          'name': 'SUPERHEROU',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':125,
              'speed':250,
              'boomLength':2,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_ICE_BOUND',
              'type':'METAL'
	}";

    public const string INFO_SPIDERMAN = @"{
              'exp':0,
	          'name': 'SPAIDEY',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':125,
              'speed':250,
              'boomLength':1,
              'boomCountStart':2,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_HP',
              'type':'METAL'
	}";

    public const string INFO_BATMAN = @"{
              'exp':0,
	          'name': 'BATMOON',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':125,
              'speed':250,
              'boomLength':2,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_BOOM',
              'type':'METAL'
	}";

    public const string INFO_GIRL_FLY_1 = @"{
              'exp':0,
	          'name': 'LADY MOON',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':150,
              'speed':280,
              'boomLength':1,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_KICK_BOOM',
              'type':'FIRE'
	}";

    public const string INFO_GIRL_FLY_2 = @"{
              'exp':0,
	          'name': 'RED FAIRY',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':150,
              'speed':280,
              'boomLength':1,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_TRIGGER_WALL',
              'type':'FIRE'
	}";

    public const string INFO_GIRL_FLY_3 = @"{
              'exp':0,
	          'name': 'TSUMUGAI',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':175,
              'speed':280,
              'boomLength':1,
              'boomCountStart':1,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_SUPER_ARMOR',
              'type':'FIRE'
	}";

    public const string INFO_CAPTAIN_AMERICA = @"{
              'exp':0,
	          'name': 'MANCAP',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':200,
              'speed':250,
              'boomLength':1,
              'boomCountStart':2,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'POWER_GHOST',
              'type':'WOOD'
	}";

    public const string INFO_SONGOKU = @"{
              'exp':0,
	          'name': 'SONKUNKAI',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':200,
              'speed':250,
              'boomLength':2,
              'boomCountStart':2,
              'timeBoomAlive':2,
              'percent':0,
              'unLock':false,
              'skillSpecial':'BOOM_ARLARM',
              'type':'WATER'
	}";

    /// <summary>
    /// timeBoomAlive is 1.25 here, the only fractional value among the hero templates; the others
    /// use 2.
    /// </summary>
    public const string INFO_HULK = @"{
              'exp':0,
	          'name': 'ROBBINHUC',
              'level':0,
              'levelUpgrade':0,
              'life':3,
              'damage':200,
              'speed':250,
              'boomLength':1,
              'boomCountStart':1,
              'timeBoomAlive':1.25,
              'percent':0,
              'unLock':false,
              'skillSpecial':'CARD_SUPER_ARMOR',
              'type':'WOOD'
	}";

    /// <summary>
    /// Working list of hero codes that resetAll walks. Unlike the fixed tables above, it changes at
    /// runtime: restore shrinks it and resetAll refills it.
    /// </summary>
    public static List<string> listTYPE = new List<string>{
        ROCKY,
        SUPERHEROU,
        SPAIDEY,
        SONKUNKAI,
        MANCAP,
        BATMOON,
        ROBBINHUC,
        LADY_MOON,
        RED_FAIRY,
        TSUMUGAI

    };
    /// <summary>
    /// Static initializers run in textual order, so this copies listTYPE after it holds all ten
    /// codes; moving it above listTYPE would pass null to the List constructor and throw. It is a
    /// separate list, so Remove on listTYPE leaves it intact.
    /// </summary>
    public static List<string> listBackUp = new List<string>(listTYPE);

    /// <summary>
    /// Removes _name from the reset list and persists pl as given; pl is not rebuilt from a
    /// template.
    /// </summary>
    public static void restore(string _name, Player pl)
    {
        // List.Remove drops only the first matching entry and returns false without error when
        // _name is absent, so repeated calls have no further effect.
        listTYPE.Remove(_name);
        pl.saveData();

    }
    /// <summary>
    /// Rebuilds every hero still in listTYPE from its JSON template, calls resetData then saveData
    /// on it, and finally restores the full list. For example, after restore(BATMOON, pl) only nine
    /// heroes are reset, and BATMOON keeps what restore saved.
    /// </summary>
    public static void resetAll()
    {
        for (int i = 0; i < listTYPE.Count; i++)
        {
            // Trim(' ') strips only leading and trailing spaces, so 'LADY MOON' keeps its inner
            // space and still matches its key. A code missing from INFO_PLAYER would make the
            // indexer throw KeyNotFoundException.
            Player pl = JsonMapper.ToObject<Player>(INFO_PLAYER[listTYPE[i].Trim(' ')]);
            pl.resetData();
            pl.saveData();
        }
        // Assigns a fresh copy rather than listBackUp itself, so later restore calls never remove
        // codes from the backup.
        listTYPE = new List<string>(listBackUp);
    }
}
