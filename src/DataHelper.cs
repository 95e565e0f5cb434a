/*
 * Backs up the player's collection to a server and restores it from there. save clears dataFull
 * and calls the builder methods in a fixed order. Each builder appends its entries, then a '*' and
 * the next section's label, giving
 * "Hero=…*Pet=…*HeroCard=…*Box=…*Item=…*Power=…*Type=…*Effect=…*Campain=…*Gold=g*Diamond=d*".
 * restore asks for that string by device id. onRestoreSuccess splits it on '*' in the same order
 * and writes each part into the DEFINE stores, the bags, PlayerPrefs and UIController. backUp and
 * Restore also start a timeout coroutine, which the success and fail callbacks stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;


public class DataHelper : YMonobehaviour
{
    private const string HOST_BACKUP = "http://ads.gamestudio.example/bomberman/saveData.php?game_id=bomberman";
    private const string HOST_RESTORE = "http://ads.gamestudio.example/bomberman/getData.php?game_id=bomberman";
    private const string DEVICE_ID = "&device_id=";
    private const string DATA_SAVE = "&dataSave=";
    private string deviceid = string.Empty;

    /// <summary>
    /// Bag contents held while the backup string is built. They are released after a successful
    /// backup.
    /// </summary>
    List<Player> listHero;
    List<Pet> listPet;
    List<Item> listHeroCard;
    List<Item> listBox;
    List<Item> listItem;
    List<Card> listPower;
    List<Item> listType;
    List<Item> listEffect;

    /// <summary>
    /// Entries parsed from a restore reply. The split helpers append to these lists, so clear
    /// empties them five seconds after a restore.
    /// </summary>
    public List<string> LstrHero;
    public List<string> LstrPet;
    public List<string> LstrHeroCard;
    public List<string> LstrBox;
    public List<string> LstrItem;
    public List<string> LstrPower;
    public List<string> LstrType;
    public List<string> LstrEffect;
    public List<string> LstrCampain;
    public BackupUI backUI;

    /// <summary>
    /// The backup string being assembled. Every builder appends to it, so save must reset it first.
    /// </summary>
    string dataFull = string.Empty;

    /// <summary>
    /// Maps campaign numbers 1–5 to the PlayerPrefs keys that hold each campaign's level count.
    /// </summary>
    Dictionary<int, string> infoMap = new Dictionary<int, string>
    {
        {1,"NUMLEVELOFMAP_1"},
        {2,"NUMLEVELOFMAP_2"},
        {3,"NUMLEVELOFMAP_3"},
        {4,"NUMLEVELOFMAP_4"},
        {5,"NUMLEVELOFMAP_5"},
    };

    Coroutine timeoutRoutine;

    void Start()
    {
        deviceid = SystemInfo.deviceUniqueIdentifier;
    }

    bool checkConnection()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }

    void getHero()
    {
        BagHero heroes = new BagHero();
        heroes.init();
        listHero = heroes.LISTOWRNEDHERO;
        if (listHero.Count > 0)
        {
            foreach (Player item in listHero)
            {
                dataFull = dataFull + castDataHero(item) + "/";
            }
        }
        dataFull = "Hero=" + dataFull + "*" + "Pet=";
    }

    void getPet()
    {
        BagPet pets = new BagPet();
        pets.init();
        listPet = pets.LISTOWRNEDPET;
        if (listPet.Count > 0)
        {
            foreach (Pet item in listPet)
            {
                // Pet names are joined with '_' and a trailing '_', which splitNormal later splits
                // on.
                dataFull = dataFull + item.name + ("_");
            }
        }
        dataFull = dataFull + "*" + "HeroCard=";
    }

    void getHeroCard()
    {
        BagHeroCard cardHero = new BagHeroCard();
        cardHero.init();
        listHeroCard = cardHero.LISTOWRNEDHEROCARD;
        if (listHeroCard.Count > 0)
        {
            foreach (Item item in listHeroCard)
            {
                // Cards with an amount of zero are left out, so restore never sees them. Entries
                // look like "code:3|".
                if (item.amount >= 1)
                {
                    dataFull = dataFull + item.code + ":" + item.amount + "|";
                }
            }
        }
        dataFull = dataFull + "*" + "Box=";
    }

    void getBox()
    {
        BagBox box = new BagBox();
        box.init();
        listBox = box.LISTOWRNED;
        if (listBox.Count > 0)
        {
            foreach (Item item in listBox)
            {
                if (item.amount > 0)
                {
                    dataFull = dataFull + item.code + ":" + item.amount + "|";
                }
            }
        }
        dataFull = dataFull + "*" + "Item=";
    }

    void getItem()
    {
        BagItem itemSpecial = new BagItem();
        itemSpecial.init();
        listItem = itemSpecial.LISTOWRNED;
        if (listItem.Count > 0)
        {
            foreach (Item item in listItem)
            {
                if (item.amount > 0)
                {
                    dataFull = dataFull + item.code + ":" + item.amount + "|";
                }
            }
        }
        dataFull = dataFull + "*" + "Power=";
    }

    void getPower()
    {
        BagPower power = new BagPower();
        power.init();
        listPower = power.LISTOWRNED;
        if (listPower.Count > 0)
        {
            foreach (Card item in listPower)
            {
                if (item.quantity > 0)
                {
                    dataFull = dataFull + item.code + ":" + item.quantity + "|";
                }
            }
        }
        dataFull = dataFull + "*" + "Type=";
    }

    void getType()
    {
        BagType type = new BagType();
        type.init();
        listType = type.LISTOWRNEDHEROCARD;
        if (listType.Count > 0)
        {
            // Types and effects store only their codes, e.g. "A|B|". Restore still reads them with
            // splitQuantity, which splits on '|'.
            foreach (Item item in listType)
            {
                dataFull = dataFull + item.code + "|";
            }
        }
        dataFull = dataFull + "*" + "Effect=";
    }

    void getEffect()
    {
        BagEffect effect = new BagEffect();
        effect.init();
        listEffect = effect.LISTOWRNEDHEROCARD;
        if (effect.LISTOWRNEDHEROCARD.Count > 0)
        {
            foreach (Item item in listEffect)
            {
                dataFull = dataFull + item.code + "|";
            }
        }
        dataFull = dataFull + "*" + "Campain=";
    }

    void getCampain()
    {
        string campain = string.Empty;
        int gold = UIController.ins.getCurrentGold();
        int diamond = UIController.ins.getCurentDiamond();
        // Visits maps 1 to 5. For example, "1_12|2_0|3_0|4_0|5_0|" means 12 levels are recorded
        // for map 1.
        for (int index = 1; index < 6; index++)
        {
            campain = campain + index + "_" + PlayerPrefs.GetInt(infoMap[index]) + "|";

        }
        // Closes with "*Gold=g*Diamond=d*". The trailing '*' makes a restore split produce an
        // empty twelfth part.
        dataFull = dataFull + campain + "*" + "Gold=" + gold + "*" + "Diamond=" + diamond + "*";
    }

    public void save()
    {
        dataFull = string.Empty;
        getHero();
        getPet();
        getHeroCard();
        getBox();
        getItem();
        getPower();
        getType();
        getEffect();
        getCampain();
        Debug.Log("data: " + dataFull);

        // The backup is sent as the form fields game_id, device_id and dataSave, with the success
        // and fail callbacks.
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("game_id", "bomberman");
        dic.Add("device_id", SystemInfo.deviceUniqueIdentifier);
        dic.Add("dataSave", dataFull);

        POST(HOST_BACKUP, dic, onBackupSuccess, onBackupFail, 10f, null);
    }

    /// <summary>
    /// Reports success and stops the timeout. It then drops the bag lists and the string, which the
    /// next save builds again.
    /// </summary>
    void onBackupSuccess(string res)
    {
        backUI.backUpSuccess(true);
        timeoutHandler(false);
        listHero = null;
        listPower = null;
        listPet = null;
        listItem = null;
        listHeroCard = null;
        listBox = null;
        listType = null;
        listEffect = null;
        dataFull = string.Empty;
    }

    void onBackupFail(string res)
    {
        backUI.backUpSuccess(false);
        timeoutHandler(false);
    }

    public void restore()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("game_id", "bomberman");
        dic.Add("device_id", SystemInfo.deviceUniqueIdentifier);
        POST(HOST_RESTORE, dic, onRestoreSuccess, onRestoreFailed, 10f, null);
    }

    void onRestoreSuccess(string res)
    {
        Dictionary<int, string> infoMap = new Dictionary<int, string>
        {
            {1,"NUMLEVELOFMAP_1"},
            {2,"NUMLEVELOFMAP_2"},
            {3,"NUMLEVELOFMAP_3"},
            {4,"NUMLEVELOFMAP_4"},
            {5,"NUMLEVELOFMAP_5"},
        };

        // A full backup splits into 12 parts; parts 0 to 10 are read by section position, not by
        // label.
        string[] values = res.Split('*');
        // An empty or cut reply (as for a device with no backup) restores nothing and fails.
        if (values.Length < 11)
        {
            onRestoreFailed(res);
            return;
        }
        // Each restored code also goes into its bag (once), which the next backup reads.
        splitNormalHero(values[0], LstrHero);
        // Each hero entry is parsed as Player JSON and restored into HERODEFINE. A hero already in
        // the bag is not added again.
        BagHero bagHero = new BagHero();
        bagHero.init();
        if (LstrHero.Count > 0)
        {
            for (int i = 0; i < LstrHero.Count; i++)
            {
                HERODEFINE.restore(castObjectHero(LstrHero[i]).name, castObjectHero(LstrHero[i]));
                string hero = castObjectHero(LstrHero[i]).name;
                if (!bagHero.OWNEDHERO.Contains(hero)) bagHero.addNewHero(hero);
            }
        }
        HERODEFINE.resetAll();
        splitNormal(values[1], LstrPet);
        BagPet bagPet = new BagPet();
        bagPet.init();
        if (LstrPet.Count > 0)
        {
            for (int index = 0; index < LstrPet.Count; index++)
            {
                PETDEFINE.restore("PET_" + LstrPet[index]);
                if (!bagPet.OWENPET.Contains(LstrPet[index])) bagPet.addNewHero(LstrPet[index]);
            }
        }
        PETDEFINE.restoreAll();
        splitQuantity(values[2], LstrHeroCard);
        BagHeroCard bagHeroCard = new BagHeroCard();
        bagHeroCard.init();
        if (LstrHeroCard.Count > 0)
        {
            for (int index = 0; index < LstrHeroCard.Count; index++)
            {
                // Entries are "code:amount". int.Parse throws if the amount is not a whole number,
                // which stops the rest of the restore.
                string[] value = LstrHeroCard[index].Split(':');
                HEROCARDDEFINE.restore(value[0], int.Parse(value[1]));
                if (!bagHeroCard.OWNEDHEROCARD.Contains(value[0])) bagHeroCard.addNewHero(value[0]);
            }
        }
        HEROCARDDEFINE.restoreAll();
        splitQuantity(values[3], LstrBox);
        BagBox bagBox = new BagBox();
        bagBox.init();
        if (LstrBox.Count > 0)
        {
            for (int index = 0; index < LstrBox.Count; index++)
            {
                string[] value = LstrBox[index].Split(':');
                BOXDEFINE.restore(value[0], int.Parse(value[1]));
                if (!bagBox.OWNED.Contains(value[0])) bagBox.addNewHero(value[0]);
            }
        }
        BOXDEFINE.restoreAll();
        splitQuantity(values[4], LstrItem);
        BagItem bagItem = new BagItem();
        bagItem.init();
        if (LstrItem.Count > 0)
        {
            for (int index = 0; index < LstrItem.Count; index++)
            {
                string[] value = LstrItem[index].Split(':');
                ITEMDEFINE.restore(value[0], int.Parse(value[1]));
                if (!bagItem.OWNED.Contains(value[0])) bagItem.addNewHero(value[0]);
            }
        }
        ITEMDEFINE.restoreAll();
        splitQuantity(values[5], LstrPower);
        BagPower bagPower = new BagPower();
        bagPower.init();
        if (LstrPower.Count > 0)
        {
            for (int index = 0; index < LstrPower.Count; index++)
            {
                string[] value = LstrPower[index].Split(':');
                // Power codes are trimmed of spaces before being used as keys, both for CARDDEFINE
                // and for the bag check.
                CARDDEFINE.restore(value[0].Trim(' '), int.Parse(value[1]));
                if (!bagPower.OWNED.Contains(value[0].Trim(' '))) bagPower.addNewHero(value[0].Trim(' '));
            }
        }
        CARDDEFINE.restoreAll();
        splitQuantity(values[6], LstrType);
        BagType bagType = new BagType();
        bagType.init();
        if (LstrType.Count > 0)
        {
            for (int index = 0; index < LstrType.Count; index++)
            {
                TYPEBOOMDEFINE.restore(LstrType[index]);
                if (!bagType.OWNEDHEROCARD.Contains(LstrType[index])) bagType.addNewHero(LstrType[index]);
            }
        }
        TYPEBOOMDEFINE.restoreAll();
        splitQuantity(values[7], LstrEffect);
        BagEffect bagEffect = new BagEffect();
        bagEffect.init();
        if (LstrEffect.Count > 0)
        {
            for (int index = 0; index < LstrEffect.Count; index++)
            {
                EFFECTBOOMDEFINE.restore(LstrEffect[index]);
                if (!bagEffect.OWNEDHEROCARD.Contains(LstrEffect[index])) bagEffect.addNewHero(LstrEffect[index]);
            }
        }
        EFFECTBOOMDEFINE.restoreAll();
        splitQuantity(values[8], LstrCampain);
        for (int index = 0; index < LstrCampain.Count; index++)
        {
            // Entries are "map_levels". The map number must be 1–5, or the infoMap lookup throws.
            string[] value = LstrCampain[index].Split('_');
            PlayerPrefs.SetInt(infoMap[int.Parse(value[0])], int.Parse(value[1]));
        }

        // "Gold=250" splits into "Gold" and "250", and 250 becomes the top-bar gold.
        string[] _gold = values[9].Split('=');
        UIController.ins.updateTopGOLD(int.Parse(_gold[1]));

        string[] _diamond = values[10].Split('=');
        UIController.ins.updateTopDIAMOND(int.Parse(_diamond[1]));
        backUI.RestoreSuccess(true);
        timeoutHandler(false);
        // The parsed lists are cleared five seconds later through Invoke by method name.
        Invoke("clear", 5f);
    }

    /// <summary>
    /// Empties every list filled during restore, so a later restore does not add to old entries.
    /// </summary>
    void clear()
    {
        LstrHero.Clear();
        LstrPet.Clear();
        LstrHeroCard.Clear();
        LstrItem.Clear();
        LstrPower.Clear();
        LstrType.Clear();
        LstrPower.Clear();
        LstrBox.Clear();
        LstrEffect.Clear();
        LstrCampain.Clear();
    }

    void onRestoreFailed(string res)
    {
        backUI.RestoreSuccess(false);
        timeoutHandler(false);
    }

    /// <summary>
    /// Takes the text after the section's '=' and splits it on '/'. Empty pieces are skipped, such
    /// as the one after the trailing '/'.
    /// </summary>
    void splitNormalHero(string section, List<string> list)
    {
        string[] values = section.Split('=');
        string[] hero = values[1].Split('/');
        for (int i = 0; i < hero.Length; i++)
        {
            if (hero[i] != null && hero[i] != string.Empty)
            {
                list.Add(hero[i]);
            }
        }
    }

    void splitNormal(string section, List<string> list)
    {
        string[] values = section.Split('=');
        string[] entries = values[1].Split('_');
        for (int i = 0; i < entries.Length; i++)
        {
            if (entries[i] != null && entries[i] != string.Empty)
            {
                list.Add(entries[i]);
            }
        }
    }

    /// <summary>
    /// "Box=a:2|b:1|" adds "a:2" and "b:1". A section with nothing after '=' adds nothing.
    /// </summary>
    void splitQuantity(string section, List<string> list)
    {
        string[] values = section.Split('=');

        if (values[1] != null && values[1] != string.Empty)
        {
            string[] entries = values[1].Split('|');

            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] != null && entries[i] != string.Empty)
                {
                    list.Add(entries[i]);
                }
            }
        }
    }

    /// <summary>
    /// Starts the request and then the timeout. The success and fail callbacks both stop the
    /// timeout.
    /// </summary>
    public void backUp()
    {
        save();
        timeoutHandler(true);
    }

    public void Restore()
    {
        restore();
        timeoutHandler(true);
    }

    IEnumerator requestTimeout()
    {
        // Unless it is stopped first, tells backUI that the request timed out after the wait.
        yield return new WaitForSeconds(1022f);
        backUI.requesTimeOut();
    }

    void timeoutHandler(bool start)
    {
        if (start)
        {
            // Started by name, and the returned Coroutine is kept so it can be stopped.
            timeoutRoutine = StartCoroutine("requestTimeout");
        }
        else
        {
            // The null check covers a stop request before any timeout has been started.
            if (timeoutRoutine != null)
                StopCoroutine(timeoutRoutine);
        }
    }

    /// <summary>
    /// Serializes a Player to JSON with LitJson. castObjectHero is the reverse, used on restore.
    /// </summary>
    string castDataHero(Player pl)
    {
        return JsonMapper.ToJson(pl);
    }

    Player castObjectHero(string jsonString)
    {
        return JsonMapper.ToObject<Player>(jsonString);
    }
}
