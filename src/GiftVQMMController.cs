/*
 * Fills reward slots with a random gift each time the object is enabled. OnEnable calls random,
 * which draws one of two layouts. Each dropBox call picks a name from a list and draws a count,
 * then activates the matching boxUI entry. It passes that entry the name, rarity, resource path
 * and card kind, and sets its background from typeBgs. The rarity string selects the background,
 * and an empty rarity gets none.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GiftVQMMController : MonoBehaviour
{
    public GiftVQMMUI[] boxUI;
    public string typeBox=string.Empty;

    [SerializeField]
    public List<string> listHero;

    [SerializeField]
    public List<string> listItem;

    [SerializeField]
    public List<string> listPowerUp;

    [SerializeField]
    public Sprite[] typeBgs;

    private void OnEnable()
    {
        random();
    }


    private void random()
    {
        // Random.Range with int bounds excludes the maximum, so rand is 0 or 1: 0 fills two COMMON
        // power-up slots, 1 fills three slots.
        int rand= getRandom(0,2);
        switch (rand)
        {
            case 0:
                // Counts follow the same exclusive rule: bounds 1 and 4 yield 1, 2 or 3.
                dropBox(listPowerUp, "COMMON", "Reward/PowerUp/", "POWERUP", 0, 1,4);
                dropBox(listPowerUp, "COMMON", "Reward/PowerUp/", "POWERUP", 1, 2,6);
                break;
            case 1:
                dropBox(listPowerUp, "RATE", "Reward/PowerUp/", "POWERUP", 0, 2,5);
                dropBox(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 1, 2,5);
                dropBox(listHero, string.Empty, "Reward/Hero/", "HERO", 2, 2, 5);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Picks one random name from listRandom and a count in [_amountFrom, _amountTo), then shows it
    /// in slot _slot. An empty list makes the index access throw.
    /// </summary>
    private void dropBox(List<string> listRandom,string _type,string _sourcePath,string _typeCard,int _slot,int _amountFrom,int _amountTo)
    {
        string pickedName = listRandom[UnityEngine.Random.Range(0, listRandom.Count)];
        int count = getRandom(_amountFrom, _amountTo);
        boxUI[_slot].gameObject.SetActive(true);
        boxUI[_slot].getVales(pickedName, _type, count, _sourcePath, _typeCard);
        boxUI[_slot].refresh(getSprites(_type));
    }

    private int getRandom(int min,int max)
    {
       return UnityEngine.Random.Range(min,max);
    }

    /// <summary>
    /// Maps rarity to typeBgs index 0, 1 or 2. Any other code, including the empty string passed
    /// for item and hero drops, returns null.
    /// </summary>
    private Sprite getSprites(string code)
    {
        switch (code)
        {
            case "COMMON":
                return typeBgs[0];
            case "RATE":
                return typeBgs[1];
            case "MYTHICAL":
                return typeBgs[2];
            default:
                return null;
        }
    }

}
