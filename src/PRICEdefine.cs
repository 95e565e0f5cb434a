/*
 * Maps each purchasable code to an integer price. Pets and hero cards are keyed by the PETDEFINE
 * and HERODEFINE constants and items by the ITEMDEFINE constants; bomb skins, bomb effects and
 * powers use literal strings. Referencing those classes' constants does not run their static
 * initializers, since const values are inlined at compile time.
 */
using System.Collections.Generic;

public class PRICEDEFINE
{
    /**
     * Gia cua cac the
     */
    public static Dictionary<string, int> pricePet = new Dictionary<string, int>
    {
        {PETDEFINE.PET_TURTLE,200 },
       { PETDEFINE.PET_DONKEY, 250 },
       { PETDEFINE.PET_OSTRICK, 300 },
       { PETDEFINE.PET_TIGER,350  },
       { PETDEFINE.PET_ELEPHANT,400 },
       { PETDEFINE.PET_DRAGON,500 }
    };

    /// <summary>
    /// Hero card prices range from 1250 for ROCKY to 2500 for SONKUNKAI, and the entries are listed
    /// by price rather than in HERODEFINE.listTYPE order.
    /// </summary>
    public static Dictionary<string, int> priceCard = new Dictionary<string, int>
    {
        {HERODEFINE.ROCKY,1250 },
        {HERODEFINE.LADY_MOON,1500 },
        {HERODEFINE.RED_FAIRY, 1500 },
        {HERODEFINE.TSUMUGAI, 1500},
        {HERODEFINE.SUPERHEROU, 1750 },
        { HERODEFINE.BATMOON, 1750 },
        { HERODEFINE.SPAIDEY, 2000 },
        { HERODEFINE.MANCAP, 2000 },
        { HERODEFINE.ROBBINHUC, 2000 },
        { HERODEFINE.SONKUNKAI, 2500 },
    };


    /// <summary>
    /// These keys are plain strings that none of the catalogue classes define, so a caller's
    /// spelling must match them exactly.
    /// </summary>
    public static Dictionary<string, int> priceTypeBoom = new Dictionary<string, int>
    {
        {"BOOM_GREEN_1EYES",250 },
       { "BOOM_SUPERMAN_PINK", 450 },
       { "BOOM_HALOWEEN", 400 },
       { "BOOM_FOX",350  },
       { "BOOM_SNOW",300 },
       { "BOOM_BLUE_1EYES",200 }
    };

    public static Dictionary<string, int> priceEffectBoom = new Dictionary<string, int>
    {
        {"TYPE_LIGHT",450 },
       { "TYPE_RED_HEART", 300 },
       { "TYPE_GREEN", 200 },
       { "TYPE_VIOLET",250  },
       { "TYPE_WHITE",400 },
       { "TYPE_STAR",350 }
    };

    /// <summary>
    /// Every special item costs 1500, and each of the ten ITEMDEFINE codes appears once.
    /// </summary>
    public static Dictionary<string, int> priceItem = new Dictionary<string, int>
    {
        {ITEMDEFINE.BOOM_ARLARM, 1500 },
        { ITEMDEFINE.POWER_GHOST, 1500 },
        { ITEMDEFINE.CARD_HP, 1500 },
        { ITEMDEFINE.CARD_BOOM,1500  },
        { ITEMDEFINE.CARD_KICK_BOOM, 1500 },
        { ITEMDEFINE.CARD_TRIGGER_WALL, 1500 },
        { ITEMDEFINE.CARD_WATER, 1500 },
        { ITEMDEFINE.CARD_ICE, 1500 },
        { ITEMDEFINE.CARD_SUPER_ARMOR, 1500 },
        { ITEMDEFINE.CARD_ICE_BOUND, 1500 }
    };

    /**
     * Gia cua cac the suc manh thuot ca chi xuat hien o Mythical 
     */
    public static Dictionary<string, int> pricePower = new Dictionary<string, int>
    {
        {"INCREASE_BOOM_MYTHICAL", 1500 },
        { "DECREASE_TIME_EXPLOSION_MYTHICAL", 1500 },
        { "INCREASE_EXP_MYTHICAL", 1500 },
        { "INCREASE_GOLD_MYTHICAL",1500  },
        { "INCREASE_LIFE_MYTHICAL", 1500 },
        { "INCREASE_BOOM_LENGTH_MYTHICAL", 1500 },
        { "INCREASE_SPEED_MYTHICAL", 1500 },
        { "INCREASE_DROP_ITEM_MYTHICAL", 1500 }
    };
}
