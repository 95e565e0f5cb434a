/*
 * Keeps the player's hero-card names in PlayerPrefs under one key and mirrors each name as an Item
 * of type HEROCARD. The string list is what matters when loading: init restores it from the saved
 * JSON and then builds one Item per name. addNewHero and removeCardHero edit both lists and then
 * write the whole object back.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class BagHeroCard
{
    const string KEY = "BAGHEROCARD";
    public List<string> OWNEDHEROCARD { get; set; }
    public List<Item> LISTOWRNEDHEROCARD { get; set; }
    public BagHeroCard()
    {
        LISTOWRNEDHEROCARD = new List<Item>();
        OWNEDHEROCARD = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            loadData();
            
        }
        // Runs whether or not saved data existed; with no key the name list is still the empty
        // list from the constructor, so no Items are added.
        foreach (string h_card in OWNEDHEROCARD)
        {
            LISTOWRNEDHEROCARD.Add(getHeroCard(h_card));
        }
    }
    public void removeCardHero(string name)
    {
        OWNEDHEROCARD.Remove(name);
        LISTOWRNEDHEROCARD.Remove(getHeroCard(name));
        saveData();
    }
    public void addNewHero(string name)
    {
        OWNEDHEROCARD.Add(name);
        LISTOWRNEDHEROCARD.Add(getHeroCard(name));
        saveData();
    }
    private Item getHeroCard(string name)
    {
        Item item = new Item();
        item.type = "HEROCARD";
        item.code = name;
        item.init();
        return item;
    }
    public void saveData()
    {
        PlayerPrefs.SetString(KEY, JsonMapper.ToJson(this));
    }
    public void loadData()
    {
        // The saved JSON also contains the Item list, but only the name list is taken from it;
        // init rebuilds the Items from these names.
        OWNEDHEROCARD = (JsonMapper.ToObject<BagHeroCard>(PlayerPrefs.GetString(KEY))).OWNEDHEROCARD;

    }
}
