/*
 * Opens a reward box when enabled. random reads typeBox, plays that box's clip, fills up to three
 * boxUI slots with random picks and flashes the box's particle object. dropBox draws both a name
 * and a count, while dropBox2 draws only the name and uses a fixed count. Both activate the slot,
 * pass it the name, rarity, resource path and card kind, and set a background chosen by rarity.
 * showGift maps a day number to a fixed gift layout, and randomGif repeats the SILVER layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenBoxController : MonoBehaviour
{
    [SerializeField]
    public string typeBox = string.Empty;

    public OpenBoxUI[] boxUI;

    [SerializeField]
    public List<string> listHero;

    [SerializeField]
    public List<string> listItem;

    [SerializeField]
    public List<string> listPowerUp;

    [SerializeField]
    public List<string> listGold;

    [SerializeField]
    public List<string> listDiamond;

    [SerializeField]
    public Sprite[] typeBgs;

    [SerializeField]
    private GameObject parWood, parSilver, parGold;

    [SerializeField]
    private Sprite spGold, spDiamond;

    AudioSource source;
    [SerializeField]
    private AudioClip clipWood, clipSilver, clipGold;

    private void OnEnable()
    {
        // source must be fetched before random runs, because runClip plays through it.
        source=GetComponent<AudioSource>();
        random();
    }

    public void randomGif()
    {
        dropBox(listPowerUp, "RATE", "Reward/PowerUp/", "POWERUP", 0, 2, 6);
        dropBox(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 1, 2, 6);
        dropBox(listHero, string.Empty, "Reward/Hero/", "HERO", 2, 2, 6);
    }

    private void runClip(AudioClip clip)
    {
        // Sound plays only while AudioControl reports sound on; otherwise the box opens silently.
        if (AudioControl.ins.audioSound)
        {
            source.clip = clip;
            source.Play();
        }
    }
    private void random()
    {
        // Any typeBox other than WOOD, SILVER or GOLD, including the initial empty value, fills no
        // slot and plays nothing.
        switch (typeBox)
        {
            case "WOOD":
                runClip(clipWood);
                // Counts exclude the upper bound: slot 0 gets 1 to 3, and slot 1 gets 2 to 5.
                dropBox(listPowerUp,"COMMON","Reward/PowerUp/", "POWERUP",0,1,4);
                dropBox(listPowerUp, "COMMON", "Reward/PowerUp/", "POWERUP", 1,2, 6);
                StartCoroutine(enablePar(parWood));
                break;
            case "SILVER":
                runClip(clipSilver);
                dropBox(listPowerUp, "RATE", "Reward/PowerUp/", "POWERUP", 0, 2, 6);
                dropBox(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 1, 2, 6);
                dropBox(listHero, string.Empty, "Reward/Hero/","HERO",2,2, 6);
                StartCoroutine(enablePar(parSilver));
                break;
            case "GOLD":
                runClip(clipGold);
                dropBox(listPowerUp, "RATE", "Reward/PowerUp/", "POWERUP", 0, 5, 10);
                // A coin flip for slot 1: 0 gives RATE with 5 to 9, and 1 gives MYTHICAL with 3 to
                // 6; for example, Range(3, 7) returns 3, 4, 5 or 6.
                int rand = getRandom(0, 2);
                if (rand == 0)
                {
                    dropBox(listPowerUp, "RATE", "Reward/PowerUp/", "POWERUP", 1, 5, 10);
                }
                else
                {
                    dropBox(listPowerUp, "MYTHICAL", "Reward/PowerUp/", "POWERUP", 1, 3, 7);
                }
                StartCoroutine(enablePar(parGold));
                dropBox(listHero, string.Empty, "Reward/Hero/", "HERO", 2, 5, 10);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Shows the particle 0.25 seconds after opening, then chains disablePar, which hides it 1.5
    /// seconds later. Unity stops both coroutines if this object is deactivated first.
    /// </summary>
    IEnumerator enablePar(GameObject obj)
    {
        yield return new WaitForSeconds(0.25f);
        obj.SetActive(true);
        StartCoroutine(disablePar(obj));
    }

    IEnumerator disablePar(GameObject obj)
    {
        yield return new WaitForSeconds(1.5f);
        obj.SetActive(false);
    }

    /// <summary>
    /// Picks a random name and a count in [_amountFrom, _amountTo) for slot _slot; an empty list
    /// throws.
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
    /// COMMON, RATE and MYTHICAL pick typeBgs 0, 1 and 2, so typeBgs needs at least three sprites;
    /// other codes give null.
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




    /// <summary>
    /// Works like dropBox but with a fixed _amount, so each daily gift has a set quantity.
    /// </summary>
    private void dropBox2(List<string> listRandom, string _type, string _sourcePath, string _typeCard, int _slot,int _amount)
    {
        string pickedName = listRandom[UnityEngine.Random.Range(0, listRandom.Count)];
        boxUI[_slot].gameObject.SetActive(true);
        boxUI[_slot].getVales(pickedName, _type, _amount, _sourcePath, _typeCard);
        boxUI[_slot].refresh(getSprites(_type));
    }



    public void showGift(int _id)
    {
        // Layouts for days 1 to 7. Day 7 uses randomGif's random counts instead of fixed ones, and
        // any other id changes nothing. Diamond and gold picks load from Reward/Random/.
        switch (_id)
        {
            case 1:
                dropBox2(listDiamond, string.Empty, "Reward/Random/", "DIAMOND", 0, 20);
                break;
            case 2:
                dropBox2(listHero, string.Empty, "Reward/Hero/", "HERO", 0, 5);
                break;
            case 3:
                dropBox2(listGold, string.Empty, "Reward/Random/", "GOLD", 0, 1000);       
                dropBox2(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 1, 1);
                break;
            case 4:
                dropBox2(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 0, 1);       
                dropBox2(listHero, string.Empty, "Reward/Hero/", "HERO", 1, 2);
                break;
            case 5:
                Debug.Log("Ngay 5");
                dropBox2(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL",0, 2);      
                dropBox2(listHero, string.Empty, "Reward/Hero/", "HERO", 1, 2);
                dropBox2(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 2, 2);
                break;
            case 6:
                dropBox2(listItem, string.Empty, "Reward/ItemSpecial/", "ITEMSPECIAL", 0, 3);
                dropBox2(listHero, string.Empty, "Reward/Hero/", "HERO", 1, 6);
                dropBox2(listPowerUp, "MYTHICAL", "Reward/PowerUp/", "POWERUP", 2, 2);
                break;
            case 7:
                randomGif();
                break;

        }
    }
}
