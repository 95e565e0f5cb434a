/*
 * Holds one match's state and counters and writes lifetime, mission and daily statistics to
 * PlayerPrefs. Awake publishes the instance through the static ins field, and OnEnable then clears
 * the counters, picks the map bracket and reads the hero and settings from PlayerPrefs. Enemies in
 * play are tracked in listEnemy and listBoss, which checkWIN and checkLOSE read to decide the
 * result and bump the stored WIN or LOSE count. saveDataEndGame pushes the match counters into
 * PlayerPrefs. Static fields such as indexMap and the item and power counts outlive this
 * component, unlike the instance counters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using Random = UnityEngine.Random;
using LitJson;
using UnityEngine.UI;

public class GameSave : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. Any code that reads GameSave.ins before this component has awakened gets null.
    /// </summary>
    public static GameSave ins;
    public bool havePort = false;
    public string nameHero = string.Empty;
    public bool audioSound = true;
    public bool audioMusic = true;
    public bool useJoystick = true;
    public float timeDelay = 2f;
    /// <summary>
    /// Both continue counters are set to 0 in OnEnable, so the initializer of 1 only matters before
    /// the component is enabled.
    /// </summary>
    public int totalContinueLife = 1;
    public int totalContinueTime = 1;
    public Vector2 targetPort = Vector2.zero;




    /// <summary>
    /// Static, so it keeps its value across scene loads and is not reset by OnEnable.
    /// getNumMapObject turns it into a bracket number.
    /// </summary>
    public static int indexMap = 1;
    public int numMapObject = 0;
    public static bool pauseGame;
    public static int stepMap = 0;
    public static int mapToGo;

    public static List<int> listNumPower = new List<int>();

    public static int numItem1, numItem2, numItem3;

    public static int numPower1, numPower2, numPower3;

    /// <summary>
    /// Per-match counters that OnEnable zeroes. saveDataEndGame adds totalKillEnemy,
    /// totalDestroyTower, totalUserSkill and goldDay to stored totals.
    /// </summary>
    public int totalEnemy = 0, totalMatch = 0, totalMatch3Star = 0, totalGold = 0, totalDiamond = 0,
        totalKillEnemy = 0, totalKillBoss = 0, totalDestroyTower = 0, totalUserSkill = 0,
        //day
        goldDay = 0, diamondDay = 0;
    public int num_DROP, num_EXP, num_GOLD;

    /// <summary>
    /// checkWIN and checkBossInsEnemy treat an empty list as no regular enemies left. checkLOSE
    /// pauses each entry.
    /// </summary>
    public List<Enemy> listEnemy = new List<Enemy>();
    public List<GameObject> listBoss = new List<GameObject>();
    public PlayerNPC player;

    [SerializeField] public GameObject objBonus;
    [SerializeField] public GameObject effectEatItem;
    [SerializeField] public GameObject effectBuffHP;
    [SerializeField] public GameObject effectProtectICE,effectProtectWater, effectSuperArmor, effectPoison, effectICE, effectEndGame, effectEndGame_First;
    [SerializeField] public GameObject prefabsPosBoomAuto, prefabsBoomAuto;
    [SerializeField] public GameObject effectEnemyDie;
    [SerializeField] public List<GameObject> listObject_Zombie = new List<GameObject>();
    [SerializeField] public List<GameObject> listObject_Snow = new List<GameObject>();
    [SerializeField] public List<GameObject> listObjecr_UFO = new List<GameObject>();
    [SerializeField] public GameObject objBoomBossSnow;


    public List<GameObject> txtDialogSave = new List<GameObject>();
    public List<string> listDetailsEnemy = new List<string>();

    [SerializeField]
    public List<Sprite> listIcon = new List<Sprite>();

    /* Zombie Level 1 ZOMBIE POISON*/
    public List<ZombiePoison> LIST_ZOMBIE_POISON = new List<ZombiePoison>();
    public List<ZombiePoison_Boss> LIST_ZOMBIE_POISON_BOSS = new List<ZombiePoison_Boss>();
    public List<AI_Zombie_Fire> LIST_ZOMBIE_FIRE = new List<AI_Zombie_Fire>();
    public List<AI_Zombie_Spider> LIST_ZOMBIE_SPIDER = new List<AI_Zombie_Spider>();
    public List<AI_Rabadon> LIST_ZOMBIE_RABADON = new List<AI_Rabadon>();
    public List<AI_Mushroom> LIST_MUSHROOM = new List<AI_Mushroom>();
    public List<AI_Mushroom_Boss> LIST_MUSHROOM_BOSS = new List<AI_Mushroom_Boss>();
    public List<AI_Doi> LIST_DOI = new List<AI_Doi>();
    public List<AI_Zombie_Rounf> LIST_ROUND = new List<AI_Zombie_Rounf>();
    public List<ZombieBoss> LIST_ZOMBIEBOSS = new List<ZombieBoss>();


    public List<AI_SnowMan> LIST_SNOWMAN = new List<AI_SnowMan>();
    public List<AI_Edge> LIST_EDGE = new List<AI_Edge>();
    public List<AI_TuanLoc> LIST_TUANLOC = new List<AI_TuanLoc>();
    public List<AI_Water> LIST_WATER = new List<AI_Water>();
    public List<AI_SnowMan2> LIST_SNOWMAN2 = new List<AI_SnowMan2>();
    public List<AI_SnowMan2_Boss> LIST_SNOWMAN2_BOSS = new List<AI_SnowMan2_Boss>();
    public List<AI_SnowMan_Boss> LIST_SNOWMAN_BOSS = new List<AI_SnowMan_Boss>();
    public List<AI_BossSnow> LIST_BOSSSNOW = new List<AI_BossSnow>();

    public List<AI_Ninja1> LIST_NINJA1 = new List<AI_Ninja1>();
    public List<AI_UFO_Fire> LIST_UFOFIRE = new List<AI_UFO_Fire>();
    public List<AI_Enemy_Fire> LIST_ENEMY_FIRE = new List<AI_Enemy_Fire>();
    public List<AI_UFO_Poly> LIST_UFO_POLY = new List<AI_UFO_Poly>();
    public List<AI_UFO_Poly_Boss> LIST_UFO_POLY_BOSS = new List<AI_UFO_Poly_Boss>();
    public List<AI_UFO_RuoiTrau> LIST_UFO_RUOITRAU = new List<AI_UFO_RuoiTrau>();
    public List < AI_UFO_Spider> LIST_UFO_SPIDER = new List<AI_UFO_Spider>();
    public List<AI_UFO_Spider_Boss> LIST_UFO_SPIDER_BOSS = new List<AI_UFO_Spider_Boss>();
    public List<AI_UFO_Onion> LIST_UFO_UNION = new List<AI_UFO_Onion>();
    public List<AI_Boss_UFO> LIST_BOSS_UFO = new List<AI_Boss_UFO>();

    /// <summary>
    /// Appends one text entry. OnEnable replaces the list with a new empty one, so entries last
    /// only while the component stays enabled.
    /// </summary>
    public void addEnemy(string _val)
    {
        listDetailsEnemy.Add(_val);
    }

    //===============================================

    void get_GOLD_EXP_DIAMOND_level()
    {

    }

    //==========================
    public void resetItemPower()
    {
        //ITEM
        string _resetITEM = "0,0,0";
        // Writes three zero slots as one comma-separated string under each key. A reader is
        // expected to split on commas.
        PlayerPrefs.SetString("SLOTITEM", _resetITEM);

        //POWER
        string _resetPOWER = "0,0,0";
        PlayerPrefs.SetString("SLOTPOWER", _resetPOWER);
    }

    /// <summary>
    /// Unity calls this after Awake and on every re-enable, so the counters start from zero each
    /// time the object becomes active.
    /// </summary>
    private void OnEnable()
    {
        totalContinueLife = 0;
        totalContinueTime = 0;

        totalDestroyTower = 0;
        totalDiamond = 0;
        totalEnemy = 0;
        totalGold = 0;
        totalKillBoss = 0;
        totalKillEnemy = 0;
        totalMatch = 0;
        totalMatch3Star = 0;
        totalUserSkill = 0;


        goldDay = 0;
        diamondDay = 0;


        pauseGame = false;
        listDetailsEnemy = new List<string>();
        // The return value is unused. The call is made for its side effect of setting numMapObject
        // from the static indexMap.
        getNumMapObject();


        // A missing key yields an empty string, which leaves nameHero empty.
        nameHero = PlayerPrefs.GetString("SELECTED_HERO");
        // Music and sound are on only for "ON", as AudioControl and SettingController write them;
        // the joystick only for "True". A missing key returns an empty string from PlayerPrefs, so
        // a fresh install starts with all three off even though the fields default to true.
        audioMusic = PlayerPrefs.GetString("AUDIO_MUSIC").Equals("ON");

        audioSound = PlayerPrefs.GetString("AUDIO_SOUND").Equals("ON");


        useJoystick = PlayerPrefs.GetString("USE_JOYSTICK").Equals("True");


        goldDay = 0;
        totalDiamond = 0;
        totalGold = 0;
        totalKillBoss = 0;
        totalKillEnemy = 0;
        totalUserSkill = 0;
        totalDiamond = 0;
        totalDestroyTower = 0;

    }

    void getJoyDpart()
    {

    }

    /// <summary>
    /// Runs once before the first use of GameSave and fills infoObject with five brackets, each
    /// mapping a bracket number to its upper map index: 1 up to 30, 2 up to 60, 3 up to 90, 4 up to
    /// 120, 5 up to 130.
    /// </summary>
    static GameSave()
    {
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        dictionary.Add(1, 30);
        dictionary.Add(2, 60);
        dictionary.Add(3, 90);
        dictionary.Add(4, 120);
        dictionary.Add(5, 130);
        infoObject = dictionary;
    }

    /// <summary>
    /// Walks the brackets from the static constructor and takes the first key whose bound is at
    /// least indexMap. For example, indexMap 45 fails 30 and passes 60, giving 2. Index 30 gives 1.
    /// </summary>
    public int getNumMapObject()
    {
        foreach (KeyValuePair<int, int> bracket in infoObject)
        {
            // If indexMap is above 130, no bracket matches and numMapObject keeps its previous
            // value, which is 0 on a fresh instance.
            if (indexMap <= bracket.Value)
            {
                numMapObject = bracket.Key;
                break;
            }
        }
        return numMapObject;
    }
    /// <summary>
    /// Unity runs Awake before OnEnable and Start. Assigning ins here makes the instance reachable
    /// for other scripts' Start methods.
    /// </summary>
    void Awake()
    {
        ins = this;

    }

    /// <summary>
    /// Counts the match as played, freezes every enemy and boss, and adds one to the stored LOSE
    /// total. Each call adds again.
    /// </summary>
    public void checkLOSE()
    {
        totalMatch++;
        //Pause all action
        for (int i = 0; i < listEnemy.Count; i++)
        {
            // The list already holds Enemy, so GetComponent looks up that component again on the
            // same object.
            listEnemy[i].GetComponent<Enemy>().pauseGame();
        }
        //Truyen lệnh pause action Boss
        GUIInGame.ins.pauseBoss();
        addLose(1);
    }

    /// <summary>
    /// Returns true exactly when no regular enemies remain. Bosses are not checked, unlike in
    /// checkWIN.
    /// </summary>
    public bool checkBossInsEnemy()
    {
        if (listEnemy.Count == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A win needs both lists empty. Only then is WIN incremented and true returned. Repeated calls
    /// after a win each add another WIN.
    /// </summary>
    public bool checkWIN()
    {
        if (listEnemy.Count == 0)
        {
            if (listBoss.Count == 0)
            {

                totalMatch3Star = totalMatch3Star == 3 ? totalMatch3Star += 1 : totalMatch3Star;
               
                addWIN(1);
                return true;
            }

        }
        return false;
    }


    #region 

    /// <summary>
    /// The new balance is UIController's current gold plus amount, so a negative amount spends
    /// gold. Only the PlayerPrefs key is written here.
    /// </summary>
    public void addGOLD(int amount)
    {
        PlayerPrefs.SetInt("GOLD", UIController.ins.getCurrentGold() + amount);
    }
    public void addDIAMOND(int amount)
    {
        PlayerPrefs.SetInt("DIAMOND", UIController.ins.getCurentDiamond() + amount);
    }
    /// <summary>
    /// Mission counters read their previous value straight from PlayerPrefs. A missing key reads as
    /// 0, so the first call stores amount.
    /// </summary>
    public void addGOLDMission(int amount)
    {
        PlayerPrefs.SetInt("COLLECT_GOLD", PlayerPrefs.GetInt("COLLECT_GOLD") + amount);
    }
    public void addDIAMONDMission(int amount)
    {
        PlayerPrefs.SetInt("COLLECT_DIAMOND", PlayerPrefs.GetInt("COLLECT_DIAMOND") + amount);
    }



    /// <summary>
    /// Filled by the static constructor. getNumMapObject depends on it being non-null.
    /// </summary>
    public static Dictionary<int, int> infoObject;
    #endregion

    /// <summary>
    /// Adds this match's counters to the stored lifetime totals and daily missions. Calling it more
    /// than once for one match adds the same numbers again, since the fields are not cleared here.
    /// A boss kill is stored by the boss itself when it dies (KILL_BOSS), so it is not added here.
    /// </summary>
    public void saveDataEndGame()
    {  
        // Each helper adds to a PlayerPrefs integer. For example, a stored KILL_ENEMY of 40 and
        // totalKillEnemy of 5 gives 45.
        addKillEnemy(totalKillEnemy);
        addDestroyTower(totalDestroyTower);
        addUseSkill(totalUserSkill);

        
        //DAY-->>
        addItemSupport_DAY(totalUserSkill);
        addCollectGold_DAY(goldDay);
        addPlayMatch_DAY(1);
    }


    //---------NHIỆM VỤ
    private void addItemSupport_DAY(int _num)
    {
        // The same skill count feeds both the lifetime USE_SKILL total and this daily counter.
        // This method only accumulates and never resets the key.
        PlayerPrefs.SetInt("DAY_USE_5_ITEM_SUPPORT", PlayerPrefs.GetInt("DAY_USE_5_ITEM_SUPPORT") + _num);
    }

    private void addCollectGold_DAY(int _num)
    {
        PlayerPrefs.SetInt("DAY_COLLECT_100_GOLD", PlayerPrefs.GetInt("DAY_COLLECT_100_GOLD") + _num);
    }


    /// <summary>
    /// saveDataEndGame passes 1, so each save counts one match for the day.
    /// </summary>
    private void addPlayMatch_DAY(int _num)
    {
        PlayerPrefs.SetInt("DAY_PLAY_10_MATCH", PlayerPrefs.GetInt("DAY_PLAY_10_MATCH") + _num);
    }

    private void addPlayMatch(int _num)
    {
        PlayerPrefs.SetInt("PLAY_MATCH", PlayerPrefs.GetInt("PLAY_MATCH") + _num);
    }

    /// <summary>
    /// Same computation as addGOLD: UIController's gold plus _num, written to GOLD.
    /// </summary>
    private void addCollectGold(int _num)
    {
        int coin = UIController.ins.getCurrentGold() + _num;
        PlayerPrefs.SetInt("GOLD", coin);
    }
    private void addCollectDiamond(int _num)
    {
        int coin = UIController.ins.getCurentDiamond() + _num;
        PlayerPrefs.SetInt("DIAMOND", coin);
    }
    private void addKillEnemy(int _num)
    {
        PlayerPrefs.SetInt("KILL_ENEMY", PlayerPrefs.GetInt("KILL_ENEMY") + _num);
    }
    /// <summary>
    /// Increments KILL_BOSS. saveDataEndGame does not call it, so boss kills reach the key only
    /// through callers of this method.
    /// </summary>
    private void addKillBoss(int _num)
    {
        PlayerPrefs.SetInt("KILL_BOSS", PlayerPrefs.GetInt("KILL_BOSS") + _num);

    }
    /// <summary>
    /// Reached only through checkWIN, with 1.
    /// </summary>
    private void addWIN(int _num)
    {
        PlayerPrefs.SetInt("WIN", PlayerPrefs.GetInt("WIN") + _num);
    }

    private void addLose(int _num)
    {
        PlayerPrefs.SetInt("LOSE", PlayerPrefs.GetInt("LOSE") + _num);
    }

    private void addDestroyTower(int _num)
    {
        PlayerPrefs.SetInt("KILL_TOWER", PlayerPrefs.GetInt("KILL_TOWER") + _num);


    }
    private void addUseSkill(int _num)
    {
        PlayerPrefs.SetInt("USE_SKILL", PlayerPrefs.GetInt("USE_SKILL") + _num);

    }
    /// <summary>
    /// Adds to COMPLETE_MATCH. It is private, so only calls inside GameSave can change this key.
    /// </summary>
    private void addCompleteLevel(int _num)
    {
        PlayerPrefs.SetInt("COMPLETE_MATCH", PlayerPrefs.GetInt("COMPLETE_MATCH") + _num);
    }


    private void addCompleteLevel3Star(int _num)
    {
        PlayerPrefs.SetInt("COMPLETE_MATCH_3_STAR", PlayerPrefs.GetInt("COMPLETE_MATCH_3_STAR") + _num);
    }

    /// <summary>
    /// Public counters for social actions. Each call adds _num to the stored value.
    /// </summary>
    public void addShareFB(int _num)
    {
        PlayerPrefs.SetInt("SHARE", PlayerPrefs.GetInt("SHARE") + _num);
    }
    public void addInvite(int _num)
    {
        PlayerPrefs.SetInt("INVITE", PlayerPrefs.GetInt("INVITE") + _num);
    }

    /// <summary>
    /// Always adds exactly one per call, unlike the other counters, which take an amount.
    /// </summary>
    public void addWatchVideo()
    {
        PlayerPrefs.SetInt("WATCH_VIDEO", PlayerPrefs.GetInt("WATCH_VIDEO") + 1);
    }
}
