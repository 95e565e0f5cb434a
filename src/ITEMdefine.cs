/*
 * Catalogues the special item codes, each with a value in LEVEL_BUY_ITEM and Vietnamese and
 * English names and descriptions; it also supplies the codes the hero templates name as
 * skillSpecial. listTYPE is a working list. restore removes one code and writes the given amount
 * through an Item of type ITEMSPECIAL, while restoreAll sets every code still listed to zero and
 * then refills listTYPE from listBackUp. Items passed to restore before restoreAll therefore keep
 * their amounts.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;

public class ITEMDEFINE
{

    public const String BOOM_ARLARM = "BOOM_ARLARM";
    public const String POWER_GHOST = "POWER_GHOST";
    public const String CARD_HP = "CARD_HP";
    public const String CARD_BOOM = "CARD_BOOM";
    public const String CARD_KICK_BOOM = "CARD_KICK_BOOM";
    public const String CARD_TRIGGER_WALL = "CARD_TRIGGER_WALL";
    public const String CARD_WATER = "CARD_WATER";
    public const String CARD_ICE = "CARD_ICE";
    public const String CARD_SUPER_ARMOR = "CARD_SUPER_ARMOR";
    public const String CARD_ICE_BOUND = "CARD_ICE_BOUND";

    /// <summary>
    /// Keyed by the ten code constants: BOOM_ARLARM, CARD_HP and CARD_BOOM take 5, and the other
    /// seven take 10.
    /// </summary>
    public static Dictionary<string, int> LEVEL_BUY_ITEM = new Dictionary<String, int>()
    {
        {BOOM_ARLARM,5},
        {POWER_GHOST,10},
        {CARD_HP,5},
        {CARD_BOOM,5},
        {CARD_KICK_BOOM,10},
        {CARD_TRIGGER_WALL,10},
        {CARD_WATER,10},
        {CARD_ICE,10},
        {CARD_SUPER_ARMOR,10},
        {CARD_ICE_BOUND,10}
    };

    public static Dictionary<string, string> ITEM_NAME_VN = new Dictionary<string, string>
    {
        { BOOM_ARLARM, "BOM HẸN GIỜ" },
        { POWER_GHOST, "QUYỀN LỰC MA TRẬN" },
        { CARD_HP, "THẺ HP" },
        { CARD_BOOM, "THẺ BOM" },
        { CARD_KICK_BOOM, "THẺ ĐẨY BOM" },
        { CARD_TRIGGER_WALL, "THẺ XUYÊN TƯỜNG" },
        { CARD_WATER, "THẺ NƯỚC" },
        { CARD_ICE, "THẺ BĂNG" },
        { CARD_SUPER_ARMOR, "THẺ SIÊU GIÁP" },
        { CARD_ICE_BOUND, "THẺ BĂNG" },


    };

    public static Dictionary<string, string> ITEM_NAME_EN = new Dictionary<string, string>
    {
        { BOOM_ARLARM, "BOOM ARLARM" },
        { POWER_GHOST, "POWER GHOST" },
        { CARD_HP, "CARD HP" },
        { CARD_BOOM, "CARD BOOM" },
        { CARD_KICK_BOOM, "CARD KICK BOOM" },
        { CARD_TRIGGER_WALL, "CARD TRIGGER WALL" },
        { CARD_WATER, "CARD WATER" },
        { CARD_ICE, "CARD ICE" },
        { CARD_SUPER_ARMOR, "CARD SUPER ARMOR" },
        { CARD_ICE_BOUND, "CARD ICE BOUND" },

    };

    public static Dictionary<string, string> ITEM_DES_VN = new Dictionary<string, string>
    {
        { BOOM_ARLARM, "Bom sẽ phát nổ sau 1 thời gian cố định" },
        { POWER_GHOST, "Giết lập tức 1/3 số địch" },
        { CARD_HP, "Hồi 25% máu nhân vật" },
        { CARD_BOOM, "Dội bom vào map trong 5 giây" },
        { CARD_KICK_BOOM, "Đẩy bom xuyên tường" },
        { CARD_TRIGGER_WALL, "Đi xuyên tường trong 10 giây" },
        { CARD_WATER, "Cứu nhân vật khỏi bị sặc nước" },
        { CARD_ICE, "Cứu nhân vật khỏi bị đóng băng" },
        { CARD_SUPER_ARMOR, "Bảo vệ nhân vật trong 4 giây  " },
        { CARD_ICE_BOUND, "Đóng băng tất cả kẻ địch trong 5 giây" }
    };

    public static Dictionary<string, string> ITEM_DES_EN = new Dictionary<string, string>
    {
        { BOOM_ARLARM, "Bom will play the following after time 1 time" },
        { POWER_GHOST, "Kill 1 enemy random" },
        { CARD_HP, "Retrieved  1 life for hero" },
        { CARD_BOOM, "Bring bombs to the map for 5 seconds" },
        { CARD_KICK_BOOM, "Push the bomb through the wall" },
        { CARD_TRIGGER_WALL, "Walk through the wall for 10 seconds" },
        { CARD_WATER, "Save the character from being choked" },
        { CARD_ICE, "Save characters from freezing" },
        { CARD_SUPER_ARMOR, "Protect hero in 4 seconds" },
        { CARD_ICE_BOUND, "Close the enemy all in 5 seconds" }


    };

    public static List<string> listTYPE = new List<string>{
        BOOM_ARLARM,
        POWER_GHOST,
        CARD_HP,
        CARD_BOOM,
        CARD_KICK_BOOM,
        CARD_TRIGGER_WALL,
        CARD_WATER,
        CARD_ICE,
        CARD_SUPER_ARMOR,
        CARD_ICE_BOUND


    };

    /// <summary>
    /// Static initializers run in order, so this copies listTYPE once it holds all ten codes, and
    /// it keeps them while listTYPE shrinks.
    /// </summary>
    public static List<string> listBackUp = new List<string>(listTYPE);

    /// <summary>
    /// Takes name out of the list restoreAll clears, then sets its stored amount. Type and code are
    /// assigned before init, the same sequence restoreAll uses for each item.
    /// </summary>
    public static void restore(string name, int amount)
    {
        listTYPE.Remove(name);

        Item item = new Item();
        item.type = "ITEMSPECIAL";
        item.code = name;
        item.init();
        item.setAmound(amount);


    }

    /// <summary>
    /// Zeroes the amount of every item code still in listTYPE, then resets listTYPE to a fresh copy
    /// of the backup. For example, after restore(CARD_HP, 3) only nine items are zeroed; CARD_HP is
    /// skipped, so the amount restore gave it is not overwritten here.
    /// </summary>
    public static void restoreAll()
    {
        for (int i = 0; i < listTYPE.Count; i++)
        {
            Item item = new Item();
            item.type = "ITEMSPECIAL";
            item.code = listTYPE[i];
            item.init();
            item.setAmound(0);
        }
        // Uses a new list rather than listBackUp itself, so later Remove calls cannot shrink the
        // backup.
        listTYPE = new List<string>(listBackUp);

    }
}
