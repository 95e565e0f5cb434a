/*
 * Keeps the owned pet names in PlayerPrefs and mirrors each one as a Pet. The Pet comes from that
 * pet's own saved JSON when there is any, and otherwise from the PETDEFINE default. Adding or
 * removing a name updates both lists and saves the whole bag.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class BagPet
{
    const string KEY = "BAGPET";
    public List<string> OWENPET { get; set; }
    public List<Pet> LISTOWRNEDPET { get; set; }
    public BagPet()
    {
        LISTOWRNEDPET = new List<Pet>();
        OWENPET = new List<string>();
    }
    public void init()
    {
        if (PlayerPrefs.HasKey(KEY))
        {
            loadData();
            // Rebuilding only inside the key check loses nothing: without a saved key OWENPET is
            // still the empty list from the constructor.
            foreach (string petName in OWENPET)
            {
                LISTOWRNEDPET.Add(getPet(petName));
            }
        }
    }
    public void removeCardHero(string name)
    {
        OWENPET.Remove(name);
        LISTOWRNEDPET.Remove(getPet(name));
        saveData();
    }
    public void addNewHero(string name)
    {
        OWENPET.Add(name);
        LISTOWRNEDPET.Add(getPet(name));
        saveData();
    }
    private Pet getPet(string name)
    {
        // A pet's saved state is kept in PlayerPrefs under its name, and it takes priority over
        // the PETDEFINE definition for that name.
        if (PlayerPrefs.HasKey(name))
        {
            return JsonMapper.ToObject<Pet>(PlayerPrefs.GetString(name));
        }
        return JsonMapper.ToObject<Pet>(PETDEFINE.INFO_PET[name]);
    }
    public void saveData()
    {
        PlayerPrefs.SetString(KEY, JsonMapper.ToJson(this));
    }
    public void loadData()
    {
        OWENPET = (JsonMapper.ToObject<BagPet>(PlayerPrefs.GetString(KEY))).OWENPET;

    }
}
