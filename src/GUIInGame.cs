/*
 * Drives the in-game HUD and round flow of a Unity scene, reached by other scripts through the
 * static ins. On enable it either shows the item guide or runs loadDone. loadDone reads
 * PlayerPrefs, shows the map and level intro, and after 3 seconds uses Invoke to turn on the HUD
 * and controls, apply equipped slot items and powers, and start the once-per-second countdown.
 * Settings and continues pause and resume enemies and bosses through GameSave.pauseGame and the
 * GameSave.ins lists. WIN and LOSE charge the equipped items still held, save, and show the end
 * popups and the rating prompt. The class also tracks multi-kill streaks and skill-button use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIInGame : MonoBehaviour
{
    /// <summary>
    /// Singleton handle assigned in Awake; a later-awakened instance replaces an earlier one.
    /// </summary>
    public static GUIInGame ins;

    [SerializeField] GameObject introduce;
    [SerializeField] GameObject guideItem;
    [SerializeField] GameObject objPassMap;
    [SerializeField] public GameObject rate5Dialog;

    /// <summary>
    /// Its isStart flag is cleared whenever a life-continue ad is requested, and restored by
    /// closeNotReady when no ad could be shown.
    /// </summary>
    [SerializeField] Continue continueSaveMe;
    [SerializeField] Image imgNumMap;
    [SerializeField] Image imgNumLevel1,imgNumLevel2;
    [SerializeField] Text txtNameMap;
    [SerializeField] GameObject winPopup;
    [SerializeField] GameObject losePopup;
    [SerializeField] GameObject settingPopup;
    [SerializeField] public GameObject continuePopup;
    [SerializeField] GameObject introducePopup;
    [SerializeField] GameObject continueTimePopup;
    [SerializeField] GameObject notEnoughtDiamondPopup;
    [SerializeField] public GameObject unlockPopup;
    [SerializeField] GameObject passAllMapPop;
    [SerializeField] Text txtPassAllMap;
    [SerializeField] GameObject giftPopup;
    [SerializeField] public GameObject loading;

    [SerializeField] GameObject rightSOSPopup;
    [SerializeField] GameObject doubleKill;
    [SerializeField] GameObject tripleKill;
    [SerializeField] GameObject untraKill;

    [SerializeField] public PlayerNPC playerNPC;
    [SerializeField] Text txtGold;
    [SerializeField] Text txtDiamond;
    [SerializeField] Text txtLife;
    [SerializeField] Text txtFire;
    [SerializeField] Text txtSpeed;
    [SerializeField] Text txtBoomCount;
    [SerializeField] Text txtTime;
    [SerializeField] Text txtPriceContinueLife;
    [SerializeField] Text txtPriceContinueTime;

    [SerializeField] Sprite spBoomNormal;
    [SerializeField] Sprite spBoomArlarm;
    [SerializeField] Image btnBoom;
    [SerializeField] GameObject child;
    [SerializeField] Text txtNameScene;
    [SerializeField] List<GameObject> listSupport1vs2;
    [SerializeField] GameObject joystick;
    [SerializeField] GameObject dPard;
    [SerializeField] Animator animatorTime;

    /// <summary>
    /// Remaining round time in seconds. setUITimePlay takes one off per tick, and
    /// watchVideoTIME_Success adds 15.
    /// </summary>
    public int timePlay;
    string numMin, numSeconds;

    /// <summary>
    /// Presses left in alarm-bomb mode. BOOM_ARLARM sets it to 2; pickBoom places the bomb when it
    /// reaches 1 and detonates it at 0.
    /// </summary>
    public int countBoomArlarm = 0;
    /// <summary>
    /// Scratch coordinates that hold the portal position returned by GameSetup.getXYFromROWCOLT.
    /// </summary>
    float x, y;

    int randomRow;
    int randomColt;
    /// <summary>
    /// Kills counted in the current streak. resetKilled zeroes it after a single kill, and offScale
    /// zeroes it after a streak banner.
    /// </summary>
    public int killedEnemy = 0;

    [SerializeField] GameObject mapParent;
    /// <summary>
    /// True while a 0.25 s streak window is open, so only the first kill in a window schedules
    /// resetKilled.
    /// </summary>
    bool isKilledEnemy = false;
    /// <summary>
    /// Support-slot index passed to playerNPC.showImg_Support. Each skill method increments it, and
    /// disableButton wraps it to 0 after it reaches 3.
    /// </summary>
    int numUseSkill = 0;
    /// <summary>
    /// Display duration handed to showImg_Support. Each skill method sets its own value, for
    /// example 1 for CARD_HP and 15 for CARD_KICK_BOOM.
    /// </summary>
    float timeSkill = 0;

    [SerializeField] public GameObject notReadyAds;

    [SerializeField] GameObject LoginFBDialog;
    [SerializeField] GameObject shareFBSuccess;

    int numSaveMe = 0;
    /// <summary>
    /// Item code read from SKILL_DEFAULT. Using this code never decrements its stored stock.
    /// </summary>
    string skillDefault = string.Empty;

    /// <summary>
    /// Codes of slot items equipped this round. applySlotItem fills it and updateAmountWhenUse
    /// removes used codes, so checkEndGame charges only the ones left.
    /// </summary>
    public List<string> listSaveItem;


    /// <summary>
    /// Maps the numbers stored in SLOTPOWER to the codes that getApply switches on and passes to
    /// Card.
    /// </summary>
    Dictionary<int, string> dicPower = new Dictionary<int, string>{
        { 1, "INCREASE_SPEED_MYTHICAL" },
        { 2, "DECREASE_TIME_EXPLOSION_MYTHICAL" },
        { 3, "INCREASE_EXP_MYTHICAL" },
        { 4, "INCREASE_BOOM_MYTHICAL" },
        { 5, "INCREASE_LIFE_MYTHICAL" },
        { 6, "INCREASE_BOOM_LENGTH_COMMON" },
        { 7, "INCREASE_DROP_ITEM_MYTHICAL" },
        { 8, "INCREASE_GOLD_MYTHICAL" }
    };

    /// <summary>
    /// Maps the numbers stored in SLOTITEM to item codes. Each code has a skill method of the same
    /// name that passes that string to updateAmountWhenUse.
    /// </summary>
    Dictionary<int, string> dicSlotItem = new Dictionary<int, string>{
        { 1, "BOOM_ARLARM" },
        { 2, "POWER_GHOST" },
        { 3, "CARD_BOOM" },
        { 4, "CARD_KICK_BOOM" },
        { 5, "CARD_ICE_BOUND" },
        { 6, "CARD_HP" },
        { 7, "CARD_SUPER_ARMOR" },
        { 8, "CARD_TRIGGER_WALL" }
    };

    /// <summary>
    /// Keyed by the MAP pref. A MAP value outside 1–5 makes loadDone throw KeyNotFoundException.
    /// </summary>
    Dictionary<int, string> dicNameMap = new Dictionary<int, string>{
        { 1, "MAP SNOW" },
        { 2, "MAP PIRATES" },
        { 3, "MAP HALLOWEEN" },
        { 4, "MAP NINJA" },
        { 5, "MAP UFO" }
    };
    /// <summary>
    /// PlayerPrefs keys of the first-clear flags, present only for maps 1, 3 and 5. WIN checks the
    /// key before indexing.
    /// </summary>
    Dictionary<int, string> dicFirstPassMap = new Dictionary<int, string>{
        { 1, "FIRST_PASSMAP_SNOW" },
		{ 3, "FIRST_PASSMAP_ZOMBIE" },
		{ 5, "FIRST_PASSMAP_UFO" }
    };
    static Dictionary<string, int> pp;
    /// <summary>
    /// Awake runs before OnEnable, so ins is already set when loadDone or the guide path runs.
    /// </summary>
    void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// Shows an interstitial one second of scaled game time after the call, through the
    /// delayShowAds coroutine.
    /// </summary>
    public void DELAY_ADS()
    {
        StartCoroutine(delayShowAds());
    }

    IEnumerator delayShowAds()
    {
        yield return new WaitForSeconds(1f);
        AdsManager.adsManager.ShowInterstitial();
    }

    private void OnEnable()
    {
        // Only the exact value "NO" shows the guide. Any other stored value, or a missing key,
        // goes straight to loadDone.
        string checkGuideItem = PlayerPrefs.GetString("GUIDEITEM");
        if (checkGuideItem.Equals("NO"))
        {
            guideItem.SetActive(true);
        }
        else
        {
            loadDone();
        }
    }

    /// <summary>
    /// Grants one save-me continue for the round by writing NUM_SAVEME = 1, which CONTINUE later
    /// consumes. Setup that needs the scene running is deferred by 3 seconds.
    /// </summary>
    void loadDone()
    {
        skillDefault = PlayerPrefs.GetString("SKILL_DEFAULT");
        PlayerPrefs.SetInt("NUM_SAVEME", 1);
        numSaveMe = 1;
        txtNameMap.text = dicNameMap[PlayerPrefs.GetInt("MAP")];
        getNameScene();
        introduce.SetActive(true);
        Invoke("enableUI", 3);
        // disableIntroduce hides rightSOSPopup after 5 seconds.
        Invoke("disableIntroduce", 5.0f);
        setDiamond(PlayerPrefs.GetInt("DIAMOND"));
        setGold(PlayerPrefs.GetInt("GOLD"));
        Invoke("showJoyDpart", 3);
        // Find applies slot items and powers in the same frame as the countdown's first tick,
        // since both are invoked at 3 seconds.
        Invoke("Find", 3);
        Invoke("setUITimePlay", 3);
    }

    /// <summary>
    /// Guide dismissal path. It stores "YES" so the guide is not shown again, runs the normal
    /// setup, then also calls GameSetup.callLoadPlayer.
    /// </summary>
    public void showGuiItemSuccess()
    {
        GameAudio.ins.audioMouseClick();
        PlayerPrefs.SetString("GUIDEITEM", "YES");
        loadDone();
        GameSetup.ins.callLoadPlayer();
    }

    void getNameScene()
    {
        int lvMap = PlayerPrefs.GetInt("LEVEL");
        int mapPlay = PlayerPrefs.GetInt("MAP");
        // LEVEL counts across all maps, in steps of 30 per map. For example, LEVEL 47 on MAP 2
        // gives 47 − 30 = 17.
        int levelInMap = lvMap - (mapPlay - 1) * 30;
        // One digit uses only imgNumLevel1. Two digits load one sprite per character, so 17 loads
        // Number/1 and Number/7.
        if (levelInMap < 10)
        {
            imgNumLevel2.gameObject.SetActive(false);
            imgNumLevel1.sprite = Resources.Load<Sprite>("Number/" + levelInMap);
        }
        else
        {
            char[] inputChars = levelInMap.ToString().ToCharArray();

            imgNumLevel1.sprite = Resources.Load<Sprite>("Number/" + inputChars[0]);
            imgNumLevel2.sprite = Resources.Load<Sprite>("Number/" + inputChars[1]);
        }
    }

    /// <summary>
    /// SLOTITEM holds three comma-separated numbers. A 0 marks an empty slot, and any other number
    /// is a dicSlotItem key. Fewer than three parts or a non-number makes int.Parse or the indexing
    /// throw.
    /// </summary>
    void applySlotItem()
    {
        string codeItem = PlayerPrefs.GetString("SLOTITEM");
        string[] words = codeItem.Split(',');
        int index1 = int.Parse(words[0]);
        int index2 = int.Parse(words[1]);
        int index3 = int.Parse(words[2]);
        if (index1 != 0)
        {
            listSaveItem.Add(dicSlotItem[index1]);
        }
        if (index2 != 0)
        {
            listSaveItem.Add(dicSlotItem[index2]);
        }
        if (index3 != 0)
        {
            listSaveItem.Add(dicSlotItem[index3]);
        }
        // The support buttons are indexed by slot number. With "1,5,0", listSaveItem gets
        // BOOM_ARLARM and CARD_ICE_BOUND, and list elements 0, 1 and 5 are active.
        for (int i = 0; i < listSupport1vs2.Count; i++)
        {
            listSupport1vs2[i].SetActive(i.Equals(index1) || i.Equals(index2) || i.Equals(index3));
        }
    }
    /// <summary>
    /// SLOTPOWER uses the same three-number format. Each positive entry goes through getApply, so a
    /// repeated number is applied, and its card consumed, twice.
    /// </summary>
    void applyPowerItem()
    {
        string codePower = PlayerPrefs.GetString("SLOTPOWER");
        string[] words = codePower.Split(',');
        if (int.Parse(words[0]) > 0)
        {
            getApply(int.Parse(words[0]));
        }

        if (int.Parse(words[1]) > 0)
        {
            getApply(int.Parse(words[1]));
        }

        if (int.Parse(words[2]) > 0)
        {
            getApply(int.Parse(words[2]));
        }
    }

    /// <summary>
    /// Speed, fuse time, bomb count, life and blast length are added, so duplicates stack. EXP,
    /// drop and gold set fixed values, so a duplicate changes nothing. Every call consumes one card
    /// of that code through addQuantity(-1).
    /// </summary>
    void getApply(int _input)
    {
        // An unknown power number throws here, before any stat or card changes.
        string code = dicPower[_input];
        switch (code)
        {
            case "INCREASE_SPEED_MYTHICAL":
                playerNPC.speedDefault += 25;
                break;
            case "DECREASE_TIME_EXPLOSION_MYTHICAL":
                playerNPC.timeBoomAlive -= 0.45f;
                break;
            case "INCREASE_EXP_MYTHICAL":
                GameSave.ins.num_EXP = 15;
                break;
            case "INCREASE_BOOM_MYTHICAL":
                playerNPC.maxBomb += 2;
                break;
            case "INCREASE_LIFE_MYTHICAL":
                playerNPC.totalLife += 2;
                break;
            case "INCREASE_BOOM_LENGTH_COMMON":
                playerNPC.boomLength += 2;
                break;
            case "INCREASE_DROP_ITEM_MYTHICAL":
                GameSave.ins.num_DROP = 12;
                break;
            case "INCREASE_GOLD_MYTHICAL":
                GameSave.ins.num_GOLD = 20;
                break;
        }
        Card card = new Card();
        card.code = code;
        card.init();
        card.addQuantity(-1);
    }

    /// <summary>
    /// Shows the SOS popup. disableIntroduce, scheduled by loadDone, hides the same popup.
    /// </summary>
    public void SOS_KillAllEnemy()
    {
        rightSOSPopup.SetActive(true);
    }


    /// <summary>
    /// Exactly one control scheme ends up active, chosen by GameSave.ins.useJoystick.
    /// </summary>
    void showJoyDpart()
    {
        if (GameSave.ins.useJoystick)
        {
            showJoystick();
        }
        else
        {
            showDPard();
        }
    }

    void disableIntroduce()
    {
        rightSOSPopup.SetActive(false);
    }

    public void showJoystick()
    {
        joystick.SetActive(true);
        dPard.SetActive(false);
    }

    public void showDPard()
    {
        joystick.SetActive(false);
        dPard.SetActive(true);
    }

    /// <summary>
    /// Pausing hides the HUD and controls and sets GameSave.pauseGame, which stops setUITimePlay
    /// from rescheduling. It then pauses regular enemies and the current map's bosses, and freezes
    /// the player animation by setting animator speed to 0. closeSetting reverses each of these
    /// steps.
    /// </summary>
    public void showSettting()
    {
        GameAudio.ins.audioMouseClick();
        child.SetActive(false);
        joystick.SetActive(false);
        dPard.SetActive(false);
        settingPopup.SetActive(true);
        GameSave.pauseGame = true;
        foreach (Enemy item in GameSave.ins.listEnemy)
        {
            item.isPause();
        }
        pauseBoss();
        playerNPC.animator.speed = 0;
    }

    /// <summary>
    /// Only stepMap 1, 3 and 5 have bosses here; any other value pauses none. The null checks skip
    /// destroyed bosses, because Unity's overloaded == reports destroyed objects as null.
    /// </summary>
    public void pauseBoss()
    {
        switch (GameSave.stepMap)
        {
            case 1:
                foreach (AI_SnowMan_Boss item in GameSave.ins.LIST_SNOWMAN_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }

                foreach (AI_SnowMan2_Boss item in GameSave.ins.LIST_SNOWMAN2_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }
                break;
            case 3:
                foreach (AI_Mushroom_Boss item in GameSave.ins.LIST_MUSHROOM_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }
                foreach (ZombiePoison_Boss item in GameSave.ins.LIST_ZOMBIE_POISON_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }
                break;
            case 5:
                foreach (AI_UFO_Poly_Boss item in GameSave.ins.LIST_UFO_POLY_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }

                foreach (AI_UFO_Spider_Boss item in GameSave.ins.LIST_UFO_SPIDER_BOSS)
                {
                    if(item != null) 
                        item.isPause();
                }
                break;
        }

    }

    /// <summary>
    /// Mirrors pauseBoss with isReturnPause, and also calls callReturn on LIST_BOSSSNOW,
    /// LIST_ZOMBIEBOSS and LIST_BOSS_UFO, which pauseBoss does not touch.
    /// </summary>
    private void returnPauseBoss()
    {
        switch (GameSave.stepMap)
        {
            case 1:
                foreach (AI_SnowMan_Boss item in GameSave.ins.LIST_SNOWMAN_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }
                foreach (AI_SnowMan2_Boss item in GameSave.ins.LIST_SNOWMAN2_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }
                foreach (AI_BossSnow item in GameSave.ins.LIST_BOSSSNOW)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
            case 3:
                foreach (AI_Mushroom_Boss item in GameSave.ins.LIST_MUSHROOM_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }
                foreach (ZombiePoison_Boss item in GameSave.ins.LIST_ZOMBIE_POISON_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }

                foreach (ZombieBoss item in GameSave.ins.LIST_ZOMBIEBOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
            case 5:
                foreach (AI_UFO_Poly_Boss item in GameSave.ins.LIST_UFO_POLY_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }

                foreach (AI_UFO_Spider_Boss item in GameSave.ins.LIST_UFO_SPIDER_BOSS)
                {
                    if(item != null) 
                        item.isReturnPause();
                }
                foreach (AI_Boss_UFO item in GameSave.ins.LIST_BOSS_UFO)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
        }
    }

    /// <summary>
    /// The countdown chain stopped while paused because setUITimePlay does nothing when pauseGame
    /// is true. It is restarted here after 1 second; a tick still pending is cancelled first.
    /// </summary>
    public void closeSetting()
    {
        GameSave.pauseGame = false;
        CancelInvoke("setUITimePlay");
        Invoke("setUITimePlay", 1f);
        child.SetActive(true);
        settingPopup.SetActive(false);
        foreach (Enemy item in GameSave.ins.listEnemy)
        {
            item.returnPause();
        }
        returnPauseBoss();
        // ENABLE runs after returnPauseBoss, so bosses that appear in both places receive
        // isReturnPause first and then callReturn or callClose.
        ENABLE();
        playerNPC.returnPause();
        // Restores whichever control scheme the player chose, because showSettting hid both.
        if (GameSave.ins.useJoystick)
        {
            showJoystick();
        }
        else
        {
            showDPard();
        }
        GameAudio.ins.audioMouseClick();
    }

    /// <summary>
    /// Resumes every AI list of the current map. Depending on the type, it calls callReturn or
    /// callClose. closeSetting and enableGame both use it. stepMap values other than 1, 3 and 5 do
    /// nothing.
    /// </summary>
    void ENABLE()
    {
        switch (GameSave.stepMap)
        {
            case 1:
                foreach (AI_SnowMan item in GameSave.ins.LIST_SNOWMAN)
                {
                    if(item != null)
                        item.callReturn();
                }
                foreach (AI_SnowMan_Boss item in GameSave.ins.LIST_SNOWMAN_BOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_Edge item in GameSave.ins.LIST_EDGE)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_TuanLoc item in GameSave.ins.LIST_TUANLOC)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_Water item in GameSave.ins.LIST_WATER)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_SnowMan2 item in GameSave.ins.LIST_SNOWMAN2)
                {
                    if(item != null)
                        item.callReturn();
                }
                foreach (AI_SnowMan2_Boss item in GameSave.ins.LIST_SNOWMAN2_BOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
            case 3:
                foreach (AI_Zombie_Rounf item in GameSave.ins.LIST_ROUND)
                {
                    if(item != null) 
                        item.callClose();
                }
                foreach (AI_Zombie_Fire item in GameSave.ins.LIST_ZOMBIE_FIRE)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_Zombie_Spider item in GameSave.ins.LIST_ZOMBIE_SPIDER)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_Rabadon item in GameSave.ins.LIST_ZOMBIE_RABADON)
                {
                    if(item != null) 
                        item.callClose();
                }
                foreach (AI_Mushroom item in GameSave.ins.LIST_MUSHROOM)
                {
                    if(item != null) 
                        item.callClose();
                }
                foreach (AI_Mushroom_Boss item in GameSave.ins.LIST_MUSHROOM_BOSS)
                {
                    if(item != null) 
                        item.callClose();
                }
                foreach (AI_Doi item in GameSave.ins.LIST_DOI)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (ZombiePoison item in GameSave.ins.LIST_ZOMBIE_POISON)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (ZombiePoison_Boss item in GameSave.ins.LIST_ZOMBIE_POISON_BOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
            case 5:
                foreach (AI_UFO_Fire item in GameSave.ins.LIST_UFOFIRE)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_Enemy_Fire item in GameSave.ins.LIST_ENEMY_FIRE)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_Poly item in GameSave.ins.LIST_UFO_POLY)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_Poly_Boss item in GameSave.ins.LIST_UFO_POLY_BOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_RuoiTrau item in GameSave.ins.LIST_UFO_RUOITRAU)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_Spider item in GameSave.ins.LIST_UFO_SPIDER)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_Spider_Boss item in GameSave.ins.LIST_UFO_SPIDER_BOSS)
                {
                    if(item != null) 
                        item.callReturn();
                }
                foreach (AI_UFO_Onion item in GameSave.ins.LIST_UFO_UNION)
                {
                    if(item != null) 
                        item.callReturn();
                }
                break;
        }
    }

    void enableUI()
    {
        child.SetActive(true);
    }

    /// <summary>
    /// Self-rescheduling one-second countdown. Each tick re-invokes itself only while time remains
    /// and the game is not paused, so a paused tick ends the chain until closeSetting or enableGame
    /// starts it again.
    /// </summary>
    void setUITimePlay()
    {
        if(!GameSave.pauseGame){
            if (timePlay >= 1)
            {
                timePlay--;
                // timePlay / 60 is integer division. For example, 75 becomes 74 on this tick and
                // shows "01:14".
                numMin = Mathf.Floor(timePlay / 60).ToString("00");
                numSeconds = (timePlay % 60).ToString("00");
                txtTime.text = numMin + ":" + numSeconds;
                Invoke("setUITimePlay", 1.0f);
                // Below 10 seconds, every tick vibrates the device and plays the warning
                // animation.
                if (timePlay >= 10)
                {
                    animatorTime.Play("time_normal");
                }
                else
                {
                    Handheld.Vibrate();
                    animatorTime.Play("time_decrease");
                }
            }
            else
            {
                // Reached on the tick after the display shows 00:00. It runs checkLOSE and offers
                // the time continue.
                CancelInvoke("setUITimePlay");
                GameSave.ins.checkLOSE();
                CONTINUE_TIME();
            }
        }
    }

    /// <summary>
    /// Runs 3 seconds after loadDone. Slot items are registered in listSaveItem before powers
    /// consume their cards.
    /// </summary>
    void Find()
    {
        applySlotItem();
        applyPowerItem();
    }

    public void ENDGAME()
    {
        randomPortInMap();
    }

    /// <summary>
    /// Picks a random interior cell; Random.Range excludes its upper bound, so rows run from 1 to
    /// totalRow − 2. It recurses on every miss until the cell's map-loader value equals
    /// GameSave.mapToGo, so at least one interior cell must hold that value.
    /// </summary>
    void randomPortInMap()
    {
        randomRow = Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = Random.Range(1, GameSetup.ins.totalColt - 1);
        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            randomPortInMap();
        }
        else
        {
            GameObject portal = null;
            string passFirst = PlayerPrefs.GetString("PASS_FIRST");
            // The first-ever pass uses effectEndGame_First and flips PASS_FIRST to "YES". Only
            // "NO" and "YES" select a prefab.
            if (passFirst.Equals("NO"))
            {
                portal = GameSave.ins.effectEndGame_First;
                PlayerPrefs.SetString("PASS_FIRST", "YES");
            }
            else if (passFirst.Equals("YES"))
            {
                portal = GameSave.ins.effectEndGame;
            }
            var tgp = Instantiate(portal, Vector3.zero, Quaternion.identity);
            var trans = tgp.transform;
            trans.SetParent(mapParent.transform);
            var sort = tgp.GetComponent<UnityEngine.Rendering.SortingGroup>();
            // Sorting order and z both come from the row. Row 4, for example, gives sortingOrder
            // −4 and z −3.
            sort.sortingOrder = -randomRow;
            float[] xy = GameSetup.getXYFromROWCOLT(randomRow, randomColt);
            x = xy[0];
            y = xy[1];
            Vector2 tgPos = trans.localPosition;
            tgPos.x = x;
            tgPos.y = y;
            trans.localPosition = new Vector3(tgPos.x, tgPos.y, -randomRow + 1);
            GameSetup.ins.setMapLoader(randomRow, randomColt, GameSave.mapToGo);
        }
    }

    /// <summary>
    /// Declining a life continue ends the round as a loss.
    /// </summary>
    public void closeContinue(GameObject obj)
    {
        obj.gameObject.SetActive(false);
        LOSE();
        GameAudio.ins.audioMouseClick();
    }

    public void closeContinueTime(GameObject obj)
    {
        obj.SetActive(false);
        LOSE();
        GameAudio.ins.audioMouseClick();
    }
    public void closeGO(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// saveMe is a local copy, so writing 0 in the first branch does not trigger the second branch
    /// in the same call. The first death shows the popup, a later one loses directly, and any other
    /// stored value does nothing.
    /// </summary>
    public void CONTINUE()
    {
        int saveMe = PlayerPrefs.GetInt("NUM_SAVEME");
        if (saveMe == 1)
        {
            PlayerPrefs.SetInt("NUM_SAVEME", 0);
            continuePopup.SetActive(true);
            joystick.SetActive(false);
            dPard.SetActive(false);
        }
        if (saveMe == 0)
        {
            closeContinue(continuePopup);
        }
    }

    /// <summary>
    /// Called when the countdown reaches zero. It hides both control schemes while the popup is
    /// open.
    /// </summary>
    public void CONTINUE_TIME()
    {
        continueTimePopup.SetActive(true);
        joystick.SetActive(false);
        dPard.SetActive(false);
    }

    /// <summary>
    /// Resume path after a successful continue. It unpauses enemies, restores controls, runs ENABLE
    /// and restarts the countdown one second later.
    /// </summary>
    void enableGame()
    {
        foreach (Enemy item in GameSave.ins.listEnemy)
        {
            item.returnPause();
        }
        if (GameSave.ins.useJoystick)
        {
            showJoystick();
        }
        else
        {
            showDPard();
        }
        ENABLE();
        Invoke("setUITimePlay", 1f);
    }

    /// <summary>
    /// Writes CONTINUE = "LIFE" so that closeNotReady and closeNOTENOUGHTDIAMOND know which popup
    /// to return to. It tries AdsManager first and then UnityAds. continueSaveMe is stopped in
    /// every branch.
    /// </summary>
    public void useWatchVideo()
    {
        PlayerPrefs.SetString("CONTINUE", "LIFE");
        if (AdsManager.adsManager.adsIsReady())
        {
            GameSave.ins.addWatchVideo();
            AdsManager.adsManager.showRewardVideo();
        }
        else if (UnityAds.unityAds.adsIsReady())
        {
            GameSave.ins.addWatchVideo();
            UnityAds.unityAds.ShowRewardedAd();
        }
        else
        {
            notReadyAds.SetActive(true);
        }
        continueSaveMe.isStart = false;
        GameAudio.ins.audioMouseClick();
    }

    /// <summary>
    /// Life-continue reward: resets the save-me widget, restores the player's life, closes the
    /// popup and resumes.
    /// </summary>
    public void watchVideoLIFE_Success()
    {
        continueSaveMe.reset();
        playerNPC.resetLife();
        continuePopup.SetActive(false);
        enableGame();
    }

    /// <summary>
    /// Same ad fallback as useWatchVideo, but marks CONTINUE = "TIME" and leaves continueSaveMe
    /// untouched.
    /// </summary>
    public void useWatchVideoTime()
    {
        PlayerPrefs.SetString("CONTINUE", "TIME");
        if (AdsManager.adsManager.adsIsReady())
        {
            GameSave.ins.addWatchVideo();
            AdsManager.adsManager.showRewardVideo();
        }
        else if (UnityAds.unityAds.adsIsReady())
        {
            GameSave.ins.addWatchVideo();
            UnityAds.unityAds.ShowRewardedAd();
        }
        else
        {
            notReadyAds.SetActive(true);
        }
        GameAudio.ins.audioMouseClick();
    }

    public void watchVideoTIME_Success()
    {
        continueTimePopup.SetActive(false);
        // From 0, this gives 15; the restarted tick then shows 00:14.
        timePlay += 15;
        enableGame();
    }

    /// <summary>
    /// Only the life continue has its save-me widget restarted. A "TIME" value leaves everything as
    /// it is.
    /// </summary>
    public void closeNotReady()
    {
        string rs = PlayerPrefs.GetString("CONTINUE");
        if (rs.Equals("LIFE"))
        {
            continueSaveMe.isStart = true;
        }

    }

    void addNumRate(int _num)
    {
        PlayerPrefs.SetInt("NUM_RATE", PlayerPrefs.GetInt("NUM_RATE") + _num);
    }
    /// <summary>
    /// NUM_WAIT grows only after btnRemind has set PRESS_WAIT to "TRUE".
    /// </summary>
    void addNumWait(int _num)
    {
        string c = PlayerPrefs.GetString("PRESS_WAIT");
        if (c.Equals("TRUE"))
        {
            PlayerPrefs.SetInt("NUM_WAIT", PlayerPrefs.GetInt("NUM_WAIT") + _num);
        }
    }


    /// <summary>
    /// checkEndGame charges the unused equipped items before saveDataEndGame. The round then pauses
    /// and the HUD and controls are hidden before the result popup.
    /// </summary>
    public void WIN()
    {
        checkEndGame();
        GameSave.ins.saveDataEndGame();
        GameSave.pauseGame = true;
        joystick.SetActive(false);
        dPard.SetActive(false);
        child.SetActive(false);
        string val = string.Empty;
        int map = PlayerPrefs.GetInt("MAP");
        // indexMap % 30 == 0 marks the last level of a map. The first clear of it shows the
        // pass-map screen instead of the win popup. The dicFirstPassMap lookup is keyed by MAP;
        // maps 2 and 4 have no key there and show the win popup.
        if (GameSave.indexMap % 30 == 0 && dicFirstPassMap.ContainsKey(map))
        {
            val = PlayerPrefs.GetString(dicFirstPassMap[map]);
            if (val.Equals("NO"))
            {
                PlayerPrefs.SetString(dicFirstPassMap[map], "YES");
                objPassMap.SetActive(true);
            }
            else
            {
                winPopup.SetActive(true);
            }

        }
        else
        {
            winPopup.SetActive(true);
        }
        // Every ended round, win or loss, adds one to both counters before showRate checks them.
        addNumRate(1);
        addNumWait(1);
        showRate();
    }

    /// <summary>
    /// Same end sequence as WIN, plus the lose sound and a call to controlBGM(4f). It always shows
    /// losePopup.
    /// </summary>
    public void LOSE()
    {
        GameAudio.ins.audioLose();
        GameAudio.ins.controlBGM(4f);
        checkEndGame();
        GameSave.ins.saveDataEndGame();
        GameSave.pauseGame = true;
        joystick.SetActive(false);
        dPard.SetActive(false);
        losePopup.SetActive(true);
        child.SetActive(false);
      
        addNumRate(1);
        addNumWait(1);
        showRate();
    }

    /// <summary>
    /// The prompt appears only while DONE_RATE is exactly "NO" and NUM_RATE is a multiple of 10;
    /// for example, the count going from 9 to 10 shows it. btnRate5Star sets DONE_RATE to "TRUE",
    /// which stops it.
    /// </summary>
    void showRate()
    {
        if (PlayerPrefs.GetString("DONE_RATE").Equals("NO"))
        {
            int num = PlayerPrefs.GetInt("NUM_RATE");
            if ((num % 10) == 0)
            {
                rate5Dialog.SetActive(true);
            }
        }
    }

    public void SHOW_NOTENOUGHTDIAMOND()
    {
        notEnoughtDiamondPopup.SetActive(true);
    }
    /// <summary>
    /// Reopens the continue popup that matches the CONTINUE pref, then closes the popup passed in.
    /// </summary>
    public void closeNOTENOUGHTDIAMOND(GameObject obj)
    {
        string rs = PlayerPrefs.GetString("CONTINUE");
        if (rs.Equals("LIFE"))
        {
            continuePopup.SetActive(true);
        }
        else if (rs.Equals("TIME"))
        {
            continueTimePopup.SetActive(true);
        }
        obj.SetActive(false);
    }


    /// <summary>
    /// Diamond and gold are written to PlayerPrefs as well as shown; the other setters only update
    /// text.
    /// </summary>
    public void setDiamond(int _amount)
    {
        txtDiamond.text = _amount.ToString();
        PlayerPrefs.SetInt("DIAMOND", _amount);
    }

    public void setGold(int _amount)
    {
        txtGold.text = _amount.ToString();
        PlayerPrefs.SetInt("GOLD", _amount);
    }
    public void setLife(int _amount)
    {
        txtLife.text = _amount.ToString();
    }
    public void setFire(int _amount)
    {
        txtFire.text = _amount.ToString();
    }
    public void setSpeed(int _amount)
    {
        txtSpeed.text = _amount.ToString();
    }
    public void setBoomCount(int _amount)
    {
        txtBoomCount.text = _amount.ToString();
    }

    /// <summary>
    /// The parameter order (gold, life, fire, boom count, speed, diamond) differs from the order of
    /// the setter calls, so callers must pass arguments by position.
    /// </summary>
    public void setAll(int _amountGold, int _amountLife, int _amountFire, int _amountBoomCount, int _amountSpeed, int _totalDiamond)
    {
        setGold(_amountGold);
        setLife(_amountLife);
        setFire(_amountFire);
        setSpeed(_amountSpeed);
        setBoomCount(_amountBoomCount);
        setDiamond(_totalDiamond);
    }

    /// <summary>
    /// In alarm mode, the first press (2→1) places the alarm bomb. The second press (1→0) detonates
    /// arlarmBoom if one exists, or else places a normal bomb. Both second-press paths leave alarm
    /// mode and restore the normal sprite.
    /// </summary>
    public void pickBoom()
    {
        GameAudio.ins.audioMouseClick();
        if (playerNPC.isBoomArlarm)
        {
            countBoomArlarm--;
            if (countBoomArlarm == 1)
            {
                btnBoom.sprite = spBoomArlarm;
                playerNPC.pushBoom();
            }
            else if (countBoomArlarm == 0)
            {
                if(playerNPC.arlarmBoom != null){
                    playerNPC.arlarmBoom.explosion();
                    playerNPC.isBoomArlarm = false;
                    btnBoom.sprite = spBoomNormal;
                }
                else {
                    playerNPC.isBoomArlarm = false;
                    btnBoom.sprite = spBoomNormal;
                    playerNPC.pushBoom();
                }
            }
        }
        else
        {
            playerNPC.pushBoom();
        }
    }


    #region QUẢN LÝ SỐ LƯỢNG ITEM
    /// <summary>
    /// Charges one unit of stored stock, unless the code is skillDefault, and removes the code from
    /// listSaveItem so checkEndGame does not charge it again.
    /// </summary>
    void updateAmountWhenUse(string _code)
    {
        if (!_code.Equals(skillDefault))
        {
            Item item = new Item();
            item.type = "ITEMSPECIAL";
            item.code = _code;
            item.init();
            item.amount -= 1;
            item.saveData();
        }
        for (int i = 0; i < listSaveItem.Count; i++)
        {
            if (listSaveItem[i].Equals(_code))
            {
                listSaveItem.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Same stock charge as updateAmountWhenUse, but it leaves listSaveItem unchanged.
    /// </summary>
    void updateAmountWhenEndGame(string _code)
    {
        if (!_code.Equals(skillDefault))
        {
            Item item = new Item();
            item.type = "ITEMSPECIAL";
            item.code = _code;
            item.init();
            item.amount -= 1;
            item.saveData();
        }
    }

    /// <summary>
    /// Each equipped item not used this round still costs one unit. CARD_WATER and CARD_ICE are not
    /// in dicSlotItem, so they are charged only when used.
    /// </summary>
    public void checkEndGame()
    {
        for (int i = 0; i < listSaveItem.Count; i++)
        {
            updateAmountWhenEndGame(listSaveItem[i]);
        }
    }
    #endregion

    /// <summary>
    /// Starts alarm mode. countBoomArlarm = 2 gives the two-press sequence that pickBoom handles.
    /// </summary>
    public void BOOM_ARLARM()
    {
        timeSkill = 1;
        numUseSkill++;
        btnBoom.sprite = spBoomArlarm;
        playerNPC.isBoomArlarm = true;
        countBoomArlarm = 2;
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("BOOM_ARLARM");
    }


    #region ITEM_POWER
    /// <summary>
    /// With no enemies it does nothing, and no stock is charged. Otherwise it destroys one random
    /// enemy; the int overload of Random.Range excludes Count, so the index stays in range.
    /// </summary>
    public void POWER_GHOST()
    {
        if (GameSave.ins.listEnemy.Count >= 1)
        {
            timeSkill = 1;
            numUseSkill++;
            int indexRandom = Random.Range(0, GameSave.ins.listEnemy.Count);
            GameSave.ins.listEnemy[indexRandom].isAutoDestroy();
            GameSave.ins.totalUserSkill++;
            updateAmountWhenUse("POWER_GHOST");
        }
    }
    #endregion

    #region ITEM_CARD
    /// <summary>
    /// Each skill method sets timeSkill and increments numUseSkill for disableButton, counts the
    /// use in totalUserSkill, and charges the item.
    /// </summary>
    public void CARD_HP()
    {
        timeSkill = 1;
        numUseSkill++;
        playerNPC.buffHP();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_HP");
    }

    public void CARD_BOOM()
    {
        timeSkill = 5;
        numUseSkill++;
        // Places two bombs at random spots through playerNPC.randomBoomInMap.
        for (int i = 0; i < 2; i++)
        {
            playerNPC.randomBoomInMap();
        }
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_BOOM");
    }

    public void CARD_KICK_BOOM()
    {
        timeSkill = 15;
        numUseSkill++;
        playerNPC.kickBoom();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_KICK_BOOM");
    }

    public void CARD_TRIGGER_WALL()
    {
        timeSkill = 10;
        numUseSkill++;
        playerNPC.triggerWall();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_TRIGGER_WALL");
    }

    /// <summary>
    /// CARD_WATER and CARD_ICE do not appear in dicSlotItem, so applySlotItem never adds them to
    /// listSaveItem.
    /// </summary>
    public void CARD_WATER()
    {
        timeSkill = 5;
        numUseSkill++;
        playerNPC.isProtectWater();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_WATER");
    }
    public void CARD_ICE()
    {
        timeSkill = 5;
        numUseSkill++;
        playerNPC.isProtectICE();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_ICE");
    }
    public void CARD_SUPER_ARMOR()
    {
        timeSkill = 5;
        numUseSkill++;
        playerNPC.isProtectArmor();
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_SUPER_ARMOR");
    }

    /// <summary>
    /// Calls isSnow on every enemy in listEnemy. Bosses are kept in separate lists and are not
    /// touched.
    /// </summary>
    public void CARD_ICE_BOUND()
    {
        timeSkill = 5;
        numUseSkill++;
        foreach (var item in GameSave.ins.listEnemy)
        {
            item.isSnow();
        }
        GameSave.ins.totalUserSkill++;
        updateAmountWhenUse("CARD_ICE_BOUND");
    }
    #endregion


    /// <summary>
    /// Hides the pressed button and passes its sprite, plus numUseSkill and timeSkill as last set
    /// by a skill method, to showImg_Support. After the third use, the slot index goes back to 0.
    /// </summary>
    public void disableButton(GameObject obj)
    {
        obj.SetActive(false);
        GameAudio.ins.audioMouseClick();
        playerNPC.showImg_Support(numUseSkill, obj.GetComponent<Image>().sprite, timeSkill);
        if(numUseSkill == 3) numUseSkill = 0;
    }
    #region KILL_ENEMY

    /// <summary>
    /// The first kill opens a 0.25 s window. For example, three kills inside it make resetKilled
    /// see 3 and show the triple banner 0.5 s later.
    /// </summary>
    public void addEnemyKIlled()
    {
        killedEnemy++;
        if (!isKilledEnemy)
        {
            isKilledEnemy = true;
            Invoke("resetKilled", 0.25f);
        }
    }

    void resetKilled()
    {
        isKilledEnemy = false;
        if (killedEnemy > 1)
        {
            nextKilled();
        }
        else
        {
            killedEnemy = 0;
        }
    }

    void nextKilled()
    {
        // The count is passed by value, so kills made during the 0.5 s delay do not change which
        // banner is shown.
        StartCoroutine(delayCheckKill(killedEnemy));
    }

    IEnumerator delayCheckKill(int kills)
    {
        yield return new WaitForSeconds(0.5f);

        // Four or more kills share the untraKill banner.
        if (kills >= 4)
        {
            untraKill.SetActive(true);
            StartCoroutine(offScale(untraKill));
            GameAudio.ins.audio_quaraKill();
        }
        else if (kills == 3)
        {
            tripleKill.SetActive(true);
			StartCoroutine(offScale(tripleKill));
            GameAudio.ins.audio_tripleKill();
        }
        else if (kills == 2)
        {
            doubleKill.SetActive(true);
			StartCoroutine(offScale(doubleKill));
			GameAudio.ins.audio_doubleKill();
        }

    }

    /// <summary>
    /// Hides the banner after one second and clears the streak count.
    /// </summary>
    IEnumerator offScale(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        obj.SetActive(false);
        killedEnemy = 0;
    }

    #endregion

    /// <summary>
    /// Records the share context in SHAREFB and NAVIGATESHARE before opening LoginFBDialog.
    /// </summary>
    public void openShare()
    {
        PlayerPrefs.SetString("SHAREFB", "WIN");
        PlayerPrefs.SetString("NAVIGATESHARE", "FREE");
        GameAudio.ins.audioMouseClick();
        LoginFBDialog.SetActive(true);
    }
    public void shareFBSucces()
    {
        shareFBSuccess.SetActive(true);
        // Adds 500 to the gold reported by UIController and writes the total straight to
        // PlayerPrefs, without going through setGold.
        PlayerPrefs.SetInt("GOLD", UIController.ins.getCurrentGold() + 500);
    }

    public void showPassAll(string xyz)
    {
        passAllMapPop.SetActive(true);
        txtPassAllMap.text = "You have passed all map with Object " + xyz;
    }

    /// <summary>
    /// Opens the store listing, resets NUM_RATE, and sets DONE_RATE to "TRUE", a value other than
    /// "NO", so showRate stops prompting.
    /// </summary>
    public void btnRate5Star() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.aw.bomberman.classic.legend");
		PlayerPrefs.SetInt("NUM_RATE", 0);
		PlayerPrefs.SetString("DONE_RATE", "TRUE");
    }

	/// <summary>
	/// Turns on NUM_WAIT counting in addNumWait.
	/// </summary>
	public void btnRemind() {
		PlayerPrefs.SetString("PRESS_WAIT", "TRUE");
	}

    /// <summary>
    /// Shows the rating dialog directly, ignoring the counters that showRate checks.
    /// </summary>
    public void showRateee() {
        rate5Dialog.SetActive(true);
    }
}
