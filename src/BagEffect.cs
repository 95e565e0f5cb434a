/*
 * Persists the owned effect codes as JSON in PlayerPrefs under "BAGEFFECT" and turns each code
 * into an Item of type "EFFECTBOOM" kept in a parallel list. Codes can only be added here, and
 * each addition is saved at once.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
public class BagEffect
{
    private const string KEY = "BAGEFFECT";
    public List<string> OWNEDHEROCARD { get; set; }
    public List<Item> LISTOWRNEDHEROCARD { get; set; }
    public BagEffect()
    {
        LISTOWRNEDHEROCARD = new List<Item>();
        OWNEDHEROCARD = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            this.loadData();
        }
        // Runs even with nothing stored, in which case the code list is empty and no items are
        // built.
        foreach (string key in OWNEDHEROCARD)
        {
            LISTOWRNEDHEROCARD.Add(getEffect(key));
        }

    }
    public void addNewHero(string name)
    {
        OWNEDHEROCARD.Add(name);
        LISTOWRNEDHEROCARD.Add(getEffect(name));
        this.saveData();

    }
    Item getEffect(string name)
    {
        Item item = new Item();
        item.type = "EFFECTBOOM";
        item.code = name;
        item.init();
        return item;
    }
    public void saveData()
    {
        // ToJson serializes the whole object, so the stored JSON also carries the built item list;
        // loadData keeps only the code list from it.
        PlayerPrefs.SetString(KEY, JsonMapper.ToJson(this));
    }
    public void loadData()
    {
        this.OWNEDHEROCARD = JsonMapper.ToObject<BagEffect>(PlayerPrefs.GetString(KEY)).OWNEDHEROCARD;
    }
}
