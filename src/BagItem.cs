/*
 * Stores owned special-item codes in PlayerPrefs under its own key and mirrors each code as an
 * Item of type ITEMSPECIAL. init reloads the code list and builds one Item per code. Each add or
 * remove changes both lists and saves the whole object at once.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class BagItem
{
    const string KEY = "BAGHITEM";
    public List<string> OWNED { get; set; }
    public List<Item> LISTOWRNED { get; set; }
    public BagItem()
    {
        LISTOWRNED = new List<Item>();
        OWNED = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            loadData();
        }
        foreach (string code in OWNED)
        {
            LISTOWRNED.Add(getItem(code));
        }
    }
    public void removeCardHero(string name)
    {
        // List.Remove drops only the first matching entry, so a name added twice is still owned
        // after one removal.
        OWNED.Remove(name);
        LISTOWRNED.Remove(getItem(name));
        saveData();
    }
    public void addNewHero(string name)
    {
        OWNED.Add(name);
        LISTOWRNED.Add(getItem(name));
        saveData();
    }
    private Item getItem(string name)
    {
        Item item = new Item();
        item.type = "ITEMSPECIAL";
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
        // Only OWNED is kept from the parsed copy; LISTOWRNED is rebuilt from it in init.
        OWNED = (JsonMapper.ToObject<BagItem>(PlayerPrefs.GetString(KEY))).OWNED;

    }
}
