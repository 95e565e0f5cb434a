/*
 * Lists the bomb skin codes with Vietnamese and English names and descriptions keyed by code, and
 * keeps in listTYPE the codes still pending. restore takes one code out of listTYPE and sets that
 * skin's Item amount to 1. restoreAll sets the Item amount to 0 for every code still listed, then
 * refills listTYPE from listBackUp.
 */
using System.Collections.Generic;
using UnityEngine;

public class TYPEBOOMDEFINE
{
    public const string BOOM_DEFAULT= "BOOM_DEFAULT";
    public const string BOOM_GREEN_1EYES = "BOOM_GREEN_1EYES";
    public const string BOOM_SUPERMAN_PINK = "BOOM_SUPERMAN_PINK";
    public const string BOOM_HALOWEEN = "BOOM_HALOWEEN";
    public const string BOOM_FOX = "BOOM_FOX";
    public const string BOOM_SNOW = "BOOM_SNOW";
    public const string BOOM_BLUE_1EYES = "BOOM_BLUE_1EYES";

    /// <summary>
    /// Each map has one entry per code; BOOM_DEFAULT's Vietnamese name is the code string itself.
    /// </summary>
    public static Dictionary<string, string> ITEM_NAME_VN = new Dictionary<string, string>() {
        { BOOM_DEFAULT , BOOM_DEFAULT},
        { BOOM_GREEN_1EYES, "BOM XANH LÁ 1 MẮT"},
        {BOOM_SUPERMAN_PINK, "BOM SIÊU NHÂN HỒNG"},
        {BOOM_HALOWEEN, "BOM BÍ NGÔ"},
        {BOOM_FOX, "BOM CÁO"},
        {BOOM_SNOW, "BOM TUYẾT"},
        {BOOM_BLUE_1EYES, "BOM XANH LỤC 1 MẮT"}
    };

    public static Dictionary<string, string> ITEM_NAME_EN = new Dictionary<string, string>() {
        { BOOM_DEFAULT , "BOOM DEFAULT"},
        { BOOM_GREEN_1EYES, "BOOM GREEN 1 EYES"},
        {BOOM_SUPERMAN_PINK, "BO0M SUPER PINK"},
        {BOOM_HALOWEEN, "BOOM HALOWEEN"},
        {BOOM_FOX, "BOOM FOX"},
        {BOOM_SNOW, "BOOM SNOW"},
        {BOOM_BLUE_1EYES, "BOOM BLUE 1 EYES"}
    };

    public static Dictionary<string, string> ITEM_DES_VN = new Dictionary<string, string>() {
        { BOOM_DEFAULT , "BOOM DEFAULT"},
        { BOOM_GREEN_1EYES, "Bom 1 mắt khi nổ có màu xanh lá cây"},
        {BOOM_SUPERMAN_PINK, "Bom siêu nhân hồng tinh nghịch"},
        {BOOM_HALOWEEN, "Bom bí ngô trong lễ hội Haloween"},
        {BOOM_FOX, "Bom chú cáo dễ thương"},
        {BOOM_SNOW, "Bom màu trắng tuyết lạnh lẽo"},
        {BOOM_BLUE_1EYES, "Bom 1 mắt nổ có dạng xanh dương"}
    };
    public static Dictionary<string, string> ITEM_DES_EN = new Dictionary<string, string>() {
        { BOOM_DEFAULT , "Boom default in game"},
        { BOOM_GREEN_1EYES, "One eye when exploded is green"},
        {BOOM_SUPERMAN_PINK, "Superman pink bombs playfully"},
        {BOOM_HALOWEEN, "The swan bomb in Haloween festival"},
        {BOOM_FOX, "Boom fox very cute"},
        {BOOM_SNOW, "Snow white snow cold"},
        {BOOM_BLUE_1EYES, "An explosive blast of blue eyes"}
    };
    public static List<string> listTYPE = new List<string>()
    {
       BOOM_DEFAULT,
       BOOM_GREEN_1EYES,
       BOOM_SUPERMAN_PINK,
       BOOM_HALOWEEN,
       BOOM_FOX,
       BOOM_SNOW,
       BOOM_BLUE_1EYES
    };
    /// <summary>
    /// Static initializers run in textual order, so this copy is taken after listTYPE is filled and
    /// holds all seven codes.
    /// </summary>
    public static List<string> listBackUp = new List<string>(listTYPE);
    public static void restore(string name)
    {
        // Remove changes nothing when name is absent, and the Item amount is set to 1 either way.
        listTYPE.Remove(name);
        Item item = new Item();
        item.type = "TYPEBOOM";
        item.code = name;
        item.init();
        item.setAmound(1);
    }
    public static void restoreAll()
    {
        // Only codes still in listTYPE get amount 0; codes already taken out by restore keep their
        // amount.
        for (int i = 0; i < listTYPE.Count; i++)
        {
            Item item = new Item();
            item.type = "TYPEBOOM";
            item.code = listTYPE[i];
            item.init();
            item.setAmound(0);

        }
        // Assigns a new copy, so later restore calls never shrink listBackUp.
        listTYPE = new List<string>(listBackUp);
    }
}
