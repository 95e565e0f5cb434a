/*
 * Runs the defeat screen. Each time its object is enabled it grants a fixed 50 gold and 50
 * experience to the selected hero, updates match and gold counters in PlayerPrefs, and fills in
 * the map name, level number and the hero's experience bar. Its buttons then either reload the
 * current map scene or set NAVIGATE_HOME and show the loading object. The static ins points at the
 * instance that woke last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lose : MonoBehaviour
{
    [SerializeField] List<runScore> listRunScore;
    [SerializeField] GameObject btnGroup;
    [SerializeField] GameObject objLose;
    int numLevelOfMap;
    [SerializeField] Text txtNameScene;
    [SerializeField] Text txtGold;
    [SerializeField] Text txtExp;
    [SerializeField] Image sliderExp;
    [SerializeField] Text txtLevel;
    [SerializeField] Text txtSliderExp;
    int gold;
    int exp;
    int numMap;
    [SerializeField] GameObject loading;
    [SerializeField] Image avatarPlayer;
    [SerializeField] AdsManager adsManager;
    public static Lose ins;
    string mapName = string.Empty;
    [SerializeField] AudioSource source;
    /// <summary>
    /// Keys are the values stored under the MAP PlayerPrefs key; the same number picks the "main_"
    /// scene in replay.
    /// </summary>
    Dictionary<int, string> dicNameMap = new Dictionary<int, string>()
    {
        {1, "MAP SNOW" },
        {2, "MAP PIRATES" },
        {3, "MAP HALLOWEEN" },
        {4, "MAP NINJA" },
        {5, "MAP UFO" }
    };
    private void Awake()
    {
        ins = this;
    }
    void addPlayMatch(int _num)
    {
        PlayerPrefs.SetInt("PLAY_MATCH", PlayerPrefs.GetInt("PLAY_MATCH") + _num);
    }
    /// <summary>
    /// Runs on every enable, so showing the panel twice grants the reward twice.
    /// </summary>
    void OnEnable()
    {
        PlayerPrefs.SetString("NAVIGATERESULT", "LOSE");
        if (GameAudio.audioSound) source.Play();
        gold = 50;
        exp = 50;
        GameSave.ins.addGOLD(50);
        GameSave.ins.addGOLDMission(50);
        addPlayMatch(1);
        PlayerPrefs.SetInt("DAY_COLLECT_100_GOLD", PlayerPrefs.GetInt("DAY_COLLECT_100_GOLD") + gold);
        listRunScore[0].score = 50;
        listRunScore[0].runShow();
        listRunScore[1].score = 50;
        listRunScore[1].runShow();
        // A MAP value with no entry keeps the previous mapName, which starts empty.
        foreach (KeyValuePair<int, string> pair in dicNameMap)
        {
            if (PlayerPrefs.GetInt("MAP").Equals(pair.Key))
            {
                mapName = pair.Value;
                break;
            }
        }
        int level = PlayerPrefs.GetInt("LEVEL");
        // Levels are shown within a 30-level map: 31 gives 1, 45 gives 15, and exact multiples
        // such as 30 or 60 give 30 rather than 0.
        int numlv = (level % 30) == 0 ? 30 : (level % 30);
        txtNameScene.text = mapName + " - " + numlv;
        txtGold.text = gold.ToString();
        txtExp.text = exp.ToString();
        Player player = new Player();
        player.name = PlayerPrefs.GetString("SELECTED_HERO").Trim(' ');
        player.init();  
        player.addExp(exp); 
        // Shown one above player.level and read after addExp, so a level-up from this reward is
        // already counted.
        txtLevel.text = (player.level + 1).ToString();
        sliderExp.fillAmount = player.getValueInSlide();
        txtSliderExp.text = player.exp + "/" + player.getExpNext();
        avatarPlayer.sprite = Resources.Load<Sprite>("Logo/" + player.name);
        // Runs last because it overwrites LEVEL, which the title above has already read.
        saveData();
    }
    public void enableBtn()
    {
        btnGroup.SetActive(true);
    }
    public void saveNavigate(string _str)
    {
        PlayerPrefs.SetString("NAVIGATE_ADS", _str);
    }
    public void replay()
    {
        GameAudio.ins.audioMouseClick();
        // Hides the panel by scale while it stays active until the scene load below.
        objLose.transform.localScale = new Vector2(0, 0);
        // Copies LEVEL, by now the value saveData wrote in OnEnable, into LEVELSAVE.
        PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
        GameSave.pauseGame = false;
        // For example, MAP 3 loads scene "main_3".
        UnityEngine.SceneManagement.SceneManager.LoadScene("main_" + PlayerPrefs.GetInt("MAP"));
    }
    public void next()
    {
        GameAudio.ins.audioMouseClick();
        objLose.SetActive(false);
        PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
        PlayerPrefs.SetString("NAVIGATE_HOME", "MAP");
        // This only sets the destination and shows the loading object, which is expected to act on
        // NAVIGATE_HOME.
        GUIInGame.ins.loading.SetActive(true);
    }
    public void home()
    {
        GameAudio.ins.audioMouseClick();
        objLose.SetActive(false);
        PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
        PlayerPrefs.SetString("NAVIGATE_HOME", "HOME");
        GameSave.ins.resetItemPower();
        GUIInGame.ins.loading.SetActive(true);
    }
    void saveData()
    {
        PlayerPrefs.SetInt("LEVEL", GameSave.indexMap);
    }
    public void Navigate_Next()
    {
        PlayerPrefs.SetString("NAVIGATE_HOME", "MAP");
        GUIInGame.ins.loading.SetActive(true);
    }
    public void Navigate_Replay()
    {
        GameSave.pauseGame = false;
        UnityEngine.SceneManagement.SceneManager.LoadScene("main_" + PlayerPrefs.GetInt("MAP"));
    }
    public void NavigateAds(string _key)
    {
        PlayerPrefs.SetString("NAVIGATE_ADS", _key);
    }
    IEnumerator delayShowAds()
    {
        yield return new WaitForSeconds(1);
        adsManager.ShowInterstitial();
    }
    public void showAds(bool showBanner)
    {
        // Calls any method named DELAY_ADS on the components of the GUIInGame object.
        GUIInGame.ins.SendMessage("DELAY_ADS");
    }
    void getQuantityPet()
    {
        string code = PlayerPrefs.GetString("SAVE_PET");
        if (code != null && code != string.Empty)
        {
            Item item = new Item();
            item.type = "PET";
            item.code = code;
            item.init();
            if (item.amount < 1)
            {
                PlayerPrefs.SetString("SAVE_PET", string.Empty);
            }
        }
    }
}
