/*
 * Keeps the owned type codes in PlayerPrefs and mirrors each code as an Item of type TYPEBOOM.
 * init loads the code list and builds the Items, and addNewHero appends a code and saves. This
 * class offers no way to remove a code.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class BagType
{

    const string KEY = "BAGTYPE";
    public List<string> OWNEDHEROCARD { get; set; }
    public List<Item> LISTOWRNEDHEROCARD { get; set; }
    public BagType()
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
        foreach (string code in OWNEDHEROCARD)
        {
            LISTOWRNEDHEROCARD.Add(getTypeBoom(code));
        }
    }
    public void addNewHero(string name)
    {
        OWNEDHEROCARD.Add(name);
        LISTOWRNEDHEROCARD.Add(getTypeBoom(name));
        saveData();
    }
    private Item getTypeBoom(string name)
    {
        Item item = new Item();
        item.type = "TYPEBOOM";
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
        // Only the code list is taken from the saved JSON; the Item list is rebuilt by init.
        OWNEDHEROCARD = (JsonMapper.ToObject<BagType>(PlayerPrefs.GetString(KEY))).OWNEDHEROCARD;

    }
}
