/*
 * Catalogues the six pet codes with display names, descriptions, a speed bonus per code, and JSON
 * templates holding name, speed and isOwner. restore removes a pet code from listTYPE and sets
 * that pet's amount to 1 through an Item of type PET. restoreAll sets every pet still listed to 0
 * and refills listTYPE from listBackUp, so pets passed to restore beforehand are spared.
 */
using LitJson;
using System.Collections.Generic;
public class PETDEFINE
{
    public const string PET_TURTLE = "PET_TURTLE";
    public const string PET_DONKEY = "PET_DONKEY";
    public const string PET_OSTRICK = "PET_OSTRICK";
    public const string PET_TIGER = "PET_TIGER";
    public const string PET_ELEPHANT = "PET_ELEPHANT";
    public const string PET_DRAGON = "PET_DRAGON";

    public static Dictionary<string, string> ITEM_NAME_VN = new Dictionary<string, string>
    {
     { PET_TURTLE, "RÙA" },
     { PET_DONKEY, "LẠC ĐÀ" },
     { PET_OSTRICK, "ĐÀ ĐIỂU" },
     { PET_TIGER, "HỔ" },
     { PET_ELEPHANT, "VOI" },
     { PET_DRAGON, "RỒNG" }

    };

    public static Dictionary<string, string> ITEM_NAME_EN = new Dictionary<string, string>
    {
     { PET_TURTLE, "TURTLE" },
     { PET_DONKEY, "DONKEY" },
     { PET_OSTRICK, "OSTRICK" },
     { PET_TIGER, "TIGER" },
     { PET_ELEPHANT, "ELEPHANT" },
     { PET_DRAGON, "DRAGON" }

    };

    public static Dictionary<string, string> ITEM_DES_VN = new Dictionary<string, string>
    {
     { PET_TURTLE, "Rùa chậm chạp chăm chỉ" },
     { PET_DONKEY, "Lạc đà trong sa mac" },
     { PET_OSTRICK, "Đà điểu ở thảo nguyên" },
     { PET_TIGER, "Sư tử dũng mãnh trong rừng " },
     { PET_ELEPHANT,"Voi to xác to vòi"  },
     { PET_DRAGON, "DRAGON" }

    };

    public static Dictionary<string, string> ITEM_DES_EN = new Dictionary<string, string>
    {
     { PET_TURTLE, "Speed Hero + 5. Life Hero +1" },
     { PET_DONKEY, "Speed Hero + 10. Life Hero +1" },
     { PET_OSTRICK, "Speed Hero + 15. Life Hero +1" },
     { PET_TIGER, "Speed Hero + 25. Life Hero +1" },
     { PET_ELEPHANT,"Speed Hero + 20. Life Hero +1"  },
     { PET_DRAGON, "Speed Hero + 30. Life Hero +1" }

    };
    /// <summary>
    /// Bonus per pet code, matching the speed in each JSON template and in the English description.
    /// The values do not rise in list order: PET_TIGER is 25, while PET_ELEPHANT, listed after it,
    /// is 20.
    /// </summary>
    public static Dictionary<string, int> SPEED_PET = new Dictionary<string, int>
    {
        { PET_TURTLE, 5 },
        { PET_DONKEY, 10 },
        { PET_OSTRICK, 15 },
        { PET_TIGER, 25 },
        { PET_ELEPHANT,20  },
        { PET_DRAGON, 30}
    };

    public const string INFO_TURTLE = @"{
	          'name':'TURTLE',
              'speed':5,
              'isOwner':false
	}";

    public const string INFO_DONKEY = @"{
	          'name':'DONKEY',
              'speed':10,
              'isOwner':false
	}";

    public const string INFO_OSTRICK = @"{
	          'name':'OSTRICK',
              'speed':15,
              'isOwner':false
	}";

    public const string INFO_TIGER = @"{
	          'name':'TIGER',
              'speed':25,
              'isOwner':false
	}";

    public const string INFO_ELEPHANT = @"{
	          'name':'ELEPHANT',
              'speed':20,
              'isOwner':false
	}";

    public const string INFO_DRAGON = @"{
	          'name':'DRAGON',
              'speed':30,
              'isOwner':false
	}";

    /// <summary>
    /// Unlike the other tables, this one is keyed by the short name, such as "TIGER" rather than
    /// PET_TIGER, matching each template's 'name' field. Indexing it with a PET_ code would throw
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, string> INFO_PET = new Dictionary<string, string>
    {
        {"TURTLE", INFO_TURTLE },
        {"DONKEY", INFO_DONKEY },
        {"OSTRICK",INFO_OSTRICK },
        {"TIGER", INFO_TIGER },
        {"ELEPHANT",INFO_ELEPHANT },
        {"DRAGON",INFO_DRAGON },
    };

    public static List<string> listTYPE = new List<string>{
        PET_TURTLE,
        PET_DONKEY,
        PET_OSTRICK,
        PET_TIGER,
        PET_ELEPHANT,
        PET_DRAGON

    };

    /// <summary>
    /// Static initializers run top to bottom, so this copies the full six-code list before any
    /// restore call shrinks listTYPE.
    /// </summary>
    public static List<string> listBackUp = new List<string>(listTYPE);
    /// <summary>
    /// Removes name from the list restoreAll clears and sets that pet's amount to exactly 1, rather
    /// than to a caller-chosen amount as ITEMDEFINE.restore does.
    /// </summary>
    public static void restore(string name)
    {
        listTYPE.Remove(name);
        Item item = new Item();
        item.type = "PET";
        item.code = name;
        item.init();
        item.setAmound(1);

    }

    /// <summary>
    /// Zeroes every pet still listed, then replaces listTYPE with a new copy of listBackUp so the
    /// backup itself never shrinks.
    /// </summary>
    public static void restoreAll()
    {
        for (int i = 0; i < listTYPE.Count; i++)
        {
            Item item = new Item();
            item.type = "PET";
            item.code = listTYPE[i];
            item.init();
            item.setAmound(0);
        }
        listTYPE = new List<string>(listBackUp);
    }

}
