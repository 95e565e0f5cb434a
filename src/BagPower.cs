/*
 * Keeps the owned power-card codes in PlayerPrefs and mirrors each one as a Card. Building that
 * Card calls Card.init, which reads or first creates that card's own saved entry. Card.addQuantity
 * makes a fresh instance of this class, runs init and then adds or removes its code, so this list
 * follows each card's quantity.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class BagPower
{
    const string KEY = "BAGPOWER";
    public List<string> OWNED { get; set; }
    public List<Card> LISTOWRNED { get; set; }
    public BagPower()
    {
        LISTOWRNED = new List<Card>();
        OWNED = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            Debug.Log("Load data");
            loadData();
        }
        foreach (string code in OWNED)
        {
            LISTOWRNED.Add(getCard(code));
        }
    }
    public void removeCardHero(string name)
    {
        OWNED.Remove(name);
        LISTOWRNED.Remove(getCard(name));
        saveData();
    }
    public void addNewHero(string name)
    {
        OWNED.Add(name);
        // getCard runs Card.init, so the new Card takes its quantity from that card's own
        // PlayerPrefs entry.
        LISTOWRNED.Add(getCard(name));
        saveData();
    }
    private Card getCard(string name)
    {
        Card item = new Card();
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
        OWNED = (JsonMapper.ToObject<BagPower>(PlayerPrefs.GetString(KEY))).OWNED;

    }
}
