/*
 * Persists the owned hero names as JSON in PlayerPrefs under "BAGHERO" and builds a Player for
 * each name. Each Player comes from that hero's own saved JSON when one exists, otherwise from the
 * default JSON in HERODEFINE.INFO_PLAYER.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
public class BagHero
{
    private const string KEY = "BAGHERO";
    public List<string> OWNEDHERO { get; set; }
    public List<Player> LISTOWRNEDHERO { get; set; }
    public BagHero()
    {
        LISTOWRNEDHERO = new List<Player>();
        OWNEDHERO = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            this.loadData();
            foreach (string item in OWNEDHERO)
            {
                LISTOWRNEDHERO.Add(getHero(item));
            }
            // Saving right after loading rewrites the stored JSON with the rebuilt hero list
            // included.
            this.saveData();
        }
    }
    public void addNewHero(string name)
    {
        OWNEDHERO.Add(name);
        LISTOWRNEDHERO.Add(getHero(name));
        this.saveData();
    }
    Player getHero(string name)
    {
        // A PlayerPrefs key equal to the hero's name takes precedence over the default definition.
        if (PlayerPrefs.HasKey(name))
        {
            return JsonMapper.ToObject<Player>(PlayerPrefs.GetString(name));
        }
        return JsonMapper.ToObject<Player>(HERODEFINE.INFO_PLAYER[name]);
    }
    public void saveData()
    {
        PlayerPrefs.SetString(KEY, JsonMapper.ToJson(this));
    }
    public void loadData()
    {
        this.OWNEDHERO = JsonMapper.ToObject<BagHero>(PlayerPrefs.GetString(KEY)).OWNEDHERO;
    }
}
