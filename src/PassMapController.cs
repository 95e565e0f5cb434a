/*
 * Runs the level-complete screen. Each time it is enabled it raises the play counters, grants a
 * fixed reward of 300 gold, 300 exp and 50 diamonds, animates those amounts through the runScore
 * entries, applies the exp to the selected hero and credits the currency through GameSave.
 * saveData then advances the saved LEVEL and the per-map level counter. After a rewarded video,
 * watchSuccess credits the same reward again. The other public methods are button handlers that
 * reload the map scene, go home or queue ads, passing state mostly through PlayerPrefs keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PassMapController : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so other scripts reach the most recently awakened instance.
    /// </summary>
    public static PassMapController ins;

    [SerializeField] private GameObject objPassMap;
    [SerializeField] private Text txtGold, txtExp, txtDiamond;

    [SerializeField] private Image sliderExp;
    [SerializeField] private Text txtLevel, txtSliderExp;
    [SerializeField] private Text txtGoldReward, txtDiamondReward, txtExpReward;

    [SerializeField] private GameObject notReadyAds, watchSucessDialog;
    [SerializeField] private Image avatarPlayer;
    [SerializeField] private AdsManager adsManager;

    private int gold;
    private int exp;
    private int diamond;
    private int level;
    private int numMap;
    private int numLevelOfMap;

    [SerializeField] private List<runScore> listRunScore;

    [SerializeField] private GameObject btnGroup;

    private int levelInMap;

    [SerializeField] private List<runScore> listRunScoreX2;

    private Player pl;

    [SerializeField] private GameObject btnX2;


    /// <summary>
    /// Maps map numbers 1 to 5 to the PlayerPrefs key of that map's level counter, which saveData
    /// raises as levels are passed.
    /// </summary>
    private Dictionary<int, string> levelKeyOfMap = new Dictionary<int, string>() {
        { 1, "NUMLEVELOFMAP_1"},
        { 2, "NUMLEVELOFMAP_2"},
        { 3, "NUMLEVELOFMAP_3"},
        { 4, "NUMLEVELOFMAP_4"},
        { 5, "NUMLEVELOFMAP_5"},
    };

    private void addPassMatch (int _num) {
        // GetInt returns 0 for a missing key, so each counter starts from zero on first use.
        PlayerPrefs.SetInt ("PASS_MATCH", PlayerPrefs.GetInt ("PASS_MATCH") + _num);
    }

    private void addCompleteLevel (int _num) {
        PlayerPrefs.SetInt ("COMPLETE_MATCH", PlayerPrefs.GetInt ("COMPLETE_MATCH") + _num);
    }

    private void addCompleteLevel3Star (int _num) {
        PlayerPrefs.SetInt ("COMPLETE_MATCH_3_STAR", PlayerPrefs.GetInt ("COMPLETE_MATCH_3_STAR") + _num);
    }

    private void addPlayMatch (int _num) {
        PlayerPrefs.SetInt ("PLAY_MATCH", PlayerPrefs.GetInt ("PLAY_MATCH") + _num);
    }

    void Awake () {
        ins = this;
    }


    void OnEnable () {
        addPassMatch (1);
        addCompleteLevel (1);
        addPlayMatch (1);

        PlayerPrefs.SetString ("NAVIGATERESULT", "PASSMAP");

        gold = 300;
        exp = 300;
        diamond = 50;

        // Both runScore lists are indexed 0 for gold, 1 for exp and 2 for diamond, so each needs
        // at least three entries.
        listRunScore [0].score = gold;
        listRunScore [0].runShow ();

        listRunScore [1].score = exp;
        listRunScore [1].runShow ();

        listRunScore [2].score = diamond;
        listRunScore [2].runShow ();

        pl = new Player ();
        // The trimmed hero name is also the sprite path under Resources/Logo used below.
        pl.name = PlayerPrefs.GetString ("SELECTED_HERO").Trim (' ');
        pl.init ();

        pl.addExp (exp);

        txtLevel.text = (pl.level + 1).ToString ();
        sliderExp.fillAmount = pl.getValueInSlide ();
        txtSliderExp.text = pl.exp + "/" + pl.getExpNext ();
        avatarPlayer.sprite = Resources.Load<Sprite> ("Logo/" + pl.name);

        savedataGOLDDIAMOND ();
        saveData ();

    }

    private void savedataGOLDDIAMOND(){
        GameSave.ins.addGOLD (gold);
        GameSave.ins.addDIAMOND (diamond);
        GameSave.ins.addGOLDMission (gold);
        GameSave.ins.addDIAMONDMission(diamond);

        // This daily counter adds up the gold amount, not the number of collections.
        PlayerPrefs.SetInt("DAY_COLLECT_100_GOLD", PlayerPrefs.GetInt("DAY_COLLECT_100_GOLD") + gold);
    }

    void saveData () {
        level = PlayerPrefs.GetInt ("LEVEL");
        numMap = PlayerPrefs.GetInt ("MAP");

        // Levels are counted in blocks of 30 per map. level 31 gives 1, level 45 gives 15, and a
        // multiple of 30 such as 30 or 60 gives 30, the final-level branch below.
        levelInMap = (level % 30) == 0 ? 30 : (level % 30);
        // numMap is used as a key into levelKeyOfMap, so a stored MAP outside 1..5, including the
        // default 0, throws KeyNotFoundException.
        numLevelOfMap = PlayerPrefs.GetInt (levelKeyOfMap[numMap]);
        PlayerPrefs.SetInt (levelKeyOfMap[numMap], numLevelOfMap);

        if(levelInMap < 30){
            

            // For example, LEVEL 12 with a stored counter of 12 gives levelInMap 12, so LEVEL
            // becomes 13 and the counter 13. Passing an earlier level, where levelInMap is below
            // the counter, leaves the counter as it is.
            level += 1;
            if (levelInMap >= numLevelOfMap) {
                numLevelOfMap += 1;
            }
            PlayerPrefs.SetInt (levelKeyOfMap[numMap], numLevelOfMap);
        } else {

            // On a map's last level LEVEL is not advanced. Maps 1, 3 and 5 set a pass flag here,
            // and maps 2 and 4 set nothing.
            switch(numMap){
                case 1:
                    PlayerPrefs.SetString("PASS_SNOW","OK");
                    break;
                case 2:
                    break;
                case 3:
                    PlayerPrefs.SetString("PASS_ZOMBIE","OK");
                    break;
                case 4:
                    break;
                case 5:
                    PlayerPrefs.SetString("PASS_UFO","OK");
                    break;
            }
        }

        // Keeps GameSave.indexMap equal to the LEVEL value saved below.
        GameSave.indexMap = level;
        PlayerPrefs.SetInt ("MAP", numMap);
        PlayerPrefs.SetInt ("LEVEL", level);
    }

    public void watchVideoX2 () {
        // Ad providers are tried in order, AdsManager first and then UnityAds. btnX2 is hidden
        // once a video is shown.
        btnGroup.SetActive (true);
        if (AdsManager.adsManager.adsIsReady ()) {
            PlayerPrefs.SetString ("CONTINUE", "PASSMAP");
            GameSave.ins.addWatchVideo ();
            btnX2.SetActive (false);
            AdsManager.adsManager.showRewardVideo ();
        } else if (UnityAds.unityAds.adsIsReady ()) {
            PlayerPrefs.SetString ("CONTINUE", "PASSMAP");
            GameSave.ins.addWatchVideo ();
            btnX2.SetActive (false);
            UnityAds.unityAds.ShowRewardedAd ();
        } else {
            notReadyAds.SetActive (true);
        }
    }

    public void enableBtn () {
        btnGroup.SetActive (true);
    }

    /// <summary>
    /// Uses the Player built in OnEnable, so it must run after the screen was enabled. It credits
    /// gold and diamonds again through savedataGOLDDIAMOND but does not run saveData again.
    /// </summary>
    public void watchSuccess () {
        watchSucessDialog.SetActive (true);
        listRunScoreX2 [0].score = gold;
        listRunScoreX2 [0].runShow ();

        listRunScoreX2 [1].score = exp;
        listRunScoreX2 [1].runShow ();

        listRunScoreX2 [2].score = diamond;
        listRunScoreX2 [2].runShow ();

        pl.addExp (exp);

        savedataGOLDDIAMOND();

    }

    public void resetReward () {
        listRunScoreX2 [0].reset ();
        listRunScoreX2 [1].reset ();
        listRunScoreX2 [2].reset ();
    }

    public void replay () {

        GameSave.pauseGame = false;
        // Reads LEVEL after saveData has advanced it, so indexMap holds the next level, except
        // after a map's final level, which saveData leaves unchanged.
        GameSave.indexMap = PlayerPrefs.GetInt ("LEVEL");
        int numMap = PlayerPrefs.GetInt ("MAP");
        SceneManager.LoadScene ("main_" + numMap);
    }

    public void home () {

        // Hides both panels by scaling them to zero rather than deactivating them, and then shows
        // the loading object.
        objPassMap.transform.localScale = Vector2.zero;
        PlayerPrefs.SetString ("NAVIGATE_HOME", "HOME");
        GameSave.ins.resetItemPower ();
        transform.localScale = Vector2.zero;
        GUIInGame.ins.loading.SetActive (true);
    }


    public void saveNavigate (string _str) {
        PlayerPrefs.SetString ("NAVIGATE_ADS", _str);
    }

    public void Navigate_Replay () {
        GameSave.pauseGame = false;

        int numMap = PlayerPrefs.GetInt ("MAP");

        SceneManager.LoadScene ("main_" + numMap);
    }


    public void NavigateAds (string _key) {
        PlayerPrefs.SetString ("NAVIGATE_ADS", _key);
    }

    public void showAds (bool showBanner) {
        StartCoroutine (delayShowAds());
    }

    IEnumerator delayShowAds () {
        // WaitForSeconds counts scaled time, so the interstitial keeps waiting while
        // Time.timeScale is 0.
        yield return new WaitForSeconds (1F);
        adsManager.ShowInterstitial ();
    }


}//--------------------------------------
