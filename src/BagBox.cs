/*
 * Persists the owned box codes as JSON in PlayerPrefs under "BAGHBOX" and keeps a parallel list of
 * Item objects of type "BOX" built from those codes. init fills both lists from storage, while
 * adding and removing change both lists and save at once.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
public class BagBox
{
    private const string KEY = "BAGHBOX";
    public List<string> OWNED { get; set; }
    public List<Item> LISTOWRNED { get; set; }
    public BagBox()
    {
        LISTOWRNED = new List<Item>();
        OWNED = new List<string>();
    }
    public void init()
    {
        // With nothing stored both lists stay empty; init appends without clearing, so a second
        // call on the same instance duplicates the items.
        if (PlayerPrefs.HasKey(KEY))
        {
            this.loadData();
            foreach (string item in OWNED)
            {
                LISTOWRNED.Add(getBox(item));
            }
        }
    }

    public void removeCardHero(string name)
    {
        OWNED.Remove(name);
        LISTOWRNED.Remove(getBox(name));
        this.saveData();
    }
    public void addNewHero(string name)
    {
        OWNED.Add(name);
        LISTOWRNED.Add(getBox(name));
        this.saveData();
    }
    Item getBox(string name)
    {
        Item item = new Item();
        item.type = "BOX";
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
        // Only the code list is taken from the parsed copy; the item list is always rebuilt from
        // the codes.
        this.OWNED = JsonMapper.ToObject<BagBox>(PlayerPrefs.GetString(KEY)).OWNED;
    }
}
