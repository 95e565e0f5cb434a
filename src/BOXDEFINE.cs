/*
 * Defines the three box codes with Vietnamese and English names and descriptions keyed by code,
 * and tracks which boxes still need resetting. restore hands a quantity to Item.setAmound for one
 * box and takes its code off listTYPE. restoreAll then passes 0 for every code still on the list
 * and refills the list from listBackUp. A round of restore calls followed by restoreAll therefore
 * zeroes only the boxes not restored in that round.
 */
using System.Collections.Generic;
using UnityEngine;

public class BOXDEFINE
{
    public const string BOX_WOOD = "BOX_WOOD";
    public const string BOX_SILVER = "BOX_SILVER";
    public const string BOX_GOLD = "BOX_GOLD";

    public static Dictionary<string, string> ITEM_NAME_VN = new Dictionary<string, string>
    {
        { BOX_WOOD, "HỘP GỖ" },
        { BOX_SILVER, "HỘP BẠC" },
        { BOX_GOLD, "HỘP VÀNG" },

    };
    public static Dictionary<string, string> ITEM_NAME_EN = new Dictionary<string, string>
    {
        { BOX_WOOD, "BOX WOOD" },
        { BOX_SILVER, "BOX SILVER" },
        { BOX_GOLD, "BOX GOLD" }

    };
    public static Dictionary<string, string> ITEM_DES_VN = new Dictionary<string, string>
    {
        { BOX_WOOD, "Rơi thẻ dạng common" },
        { BOX_SILVER, "Chắc chắc có thẻ hero, dạng rate" },
        { BOX_GOLD, "Thẻ nhân vật SLL, thẻ siêu hiếm" }
    };
   
    public static Dictionary<string, string> ITEM_DES_EN= new Dictionary<string, string>
    {
        { BOX_WOOD,  "Common Rails format"},
        { BOX_SILVER, "Surely there are heroic cards, form ratios" },
        { BOX_GOLD, "SLL character card, super rare card" }
    };
    public static List<string> listTYPE = new List<string>
    {
        BOX_WOOD,
        BOX_SILVER,
        BOX_GOLD
    };
    /// <summary>
    /// Copy taken once at type initialization, holding all three codes; restoreAll uses it to
    /// refill listTYPE after each round.
    /// </summary>
    public static List<string> listBackUp = new List<string>(listTYPE);

    public static void restore(string name,int quantity)
    {
        // Removing the code keeps the next restoreAll from zeroing this box; removing a code that
        // is already gone does nothing.
        listTYPE.Remove(name);
        Item item = new Item();
        item.type = "BOX";
        item.code = name;
        item.init();
        item.setAmound(quantity);
    }

    public static void restoreAll()
    {
        for(int i=0;i < listTYPE.Count;i++)
        {
            Item item = new Item();
            item.type = "BOX";
            item.code = listTYPE[i];
            item.init();
            item.setAmound(0);
        }
        listTYPE = new List<string>(listBackUp);
    }
}
