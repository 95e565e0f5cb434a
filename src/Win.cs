/*
 * Runs the victory screen when its object is enabled. OnEnable reads MAP and LEVEL from
 * PlayerPrefs, shows stars and gifts for the remaining lives, and picks base rewards from the
 * level's band. It then adds the star bonus and the saved percentage boosts, animates the totals
 * through runScore counters, advances progress, and credits gold and diamond. watchSuccess reuses
 * the gold, exp and diamond fields set there to pay the same amounts again after a rewarded ad.
 * Button handlers then leave through replay, home or next, each storing in PlayerPrefs the state
 * that the next scene reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Win : MonoBehaviour
{
	[SerializeField] GameObject objWin;
	[SerializeField] Text txtNameScene;

	[SerializeField] Text txtGold;
	[SerializeField] Text txtExp;
	[SerializeField] Text txtDiamond;
	[SerializeField] Image sliderExp;
	[SerializeField] Text txtLevel;
	[SerializeField] Text txtSliderExp;

	int gold;
	int exp;
	int diamond;

	int numLevelOfMap;

	int numMap;

	[SerializeField] Transform activeStar;

	[SerializeField] List<GameObject> listGift;

	public int numOpenGift=1;

	int totalStar = 0;

	int gold_default;
	int exp_default;
	int diamond_default;

	[SerializeField] Text txtGoldReward,txtDiamondReward,txtExpReward;

	/// <summary>
	/// Gives the display name for each MAP number; a MAP value with no entry throws
	/// KeyNotFoundException in OnEnable and in saveData.
	/// </summary>
	Dictionary<int, string> dicNameMap = new Dictionary<int, string>()
	{ 
		{1,"MAP SNOW" },
		{2,"MAP PIRATES" },
		{3,"MAP HALLOWEEN" },
		{4,"MAP NINJA" },
		{5,"MAP UFO" },
	};

	[SerializeField] GameObject loading;
	[SerializeField] GameObject notReadyAds;
	[SerializeField] GameObject watchSucessDialog;

	[SerializeField] Image avatarPlayer;

	#region
	public static Win ins;
	void Awake()
	{
		ins =  this;
		source = GetComponent<AudioSource>();
	}

    #endregion
    private string mapName = string.Empty;
    private int level;
    private int levelStandrad;

    /// <summary>
    /// Upper bound of each reward band within a map's 30 levels, keyed by band number.
    /// </summary>
    Dictionary<int, int> dic_map = new Dictionary<int, int>()
	{
		{1,10 },{2,20 },{3,30 }
	};

    Dictionary<int, string> dicLevelKey = new Dictionary<int, string>()
	{ 
		
		{1,"NUMLEVELOFMAP_1" },
		{2,"NUMLEVELOFMAP_2" },
		{3,"NUMLEVELOFMAP_3" },
		{4,"NUMLEVELOFMAP_4" },
		{5, "NUMLEVELOFMAP_5" },

	};

	[SerializeField] GameObject btnGroup;
	private void addPassMatch(int _num)
	{
		PlayerPrefs.SetInt("PASS_MATCH", PlayerPrefs.GetInt("PASS_MATCH") + _num);
	}
	private void addCompleteLevel(int _num)
	{
		PlayerPrefs.SetInt("COMPLETE_MATCH", PlayerPrefs.GetInt("COMPLETE_MATCH") + _num);
	}
	private void addCompleteLevel3Star(int _num)
	{
		PlayerPrefs.SetInt("COMPLETE_MATCH_3_STAR", PlayerPrefs.GetInt("COMPLETE_MATCH_3_STAR") + _num);
	}
	private void addPlayMatch(int _num)
    {
		PlayerPrefs.SetInt("PLAY_MATCH", PlayerPrefs.GetInt("PLAY_MATCH") + _num);
    }
	private void OnEnable()
	{		
		if (GameAudio.audioSound)
		{
			GameAudio.ins.controlBGM(5f);
			source.Play();
		}
		PlayerPrefs.SetString("NAVIGATERESULT", "WIN");
		mapName = dicNameMap[PlayerPrefs.GetInt("MAP")];
		int levelPlayed = PlayerPrefs.GetInt("LEVEL");
		// Converts the global level to its 1..30 position in the map: LEVEL 31 gives 1, and LEVEL
		// 60 gives 30.
		levelStandrad = (levelPlayed % 30) == 0 ? 30 : (levelPlayed % 30);
		txtNameScene.text = mapName + " - " + levelStandrad;
		// showStar and get_EXP_DIAMOND_GOLD_default must run before the switch below, which reads
		// totalStar and the base values they set.
		showStar();
		get_EXP_DIAMOND_GOLD_default();
		addCompleteLevel(1);
		addPlayMatch(1);
		addPassMatch(1);
		// The star count is the remaining lives; any count other than 1, 2 or 3, including 0,
		// takes the default branch.
		switch (totalStar)
		{
			case 1:
				gold = gold_default;
				exp = exp_default;
				diamond = diamond_default;
				break;
			case 2:
				gold = gold_default + 10;
				exp = exp_default + 10;
				diamond = diamond_default + 3;
				break;
			case 3:
				gold = gold_default + 20;
				exp = exp_default + 30;
				diamond = diamond_default + 5;
				addCompleteLevel3Star(1);
				break;
			default:
				gold = gold_default + 30;
				exp = exp_default + 30;
				diamond = diamond_default + 5;
				addCompleteLevel3Star(1);
				break;
		}
		// Applies an integer percentage boost, so 120 gold with num_GOLD 25 becomes 120 + 3000/100
		// = 150; diamond gets no boost.
		gold = gold + (gold * GameSave.ins.num_GOLD) / 100;
		exp = exp + (exp * GameSave.ins.num_EXP) / 100;

		listRunScore[0].score = gold;
		listRunScore[0].runShow();
		listRunScore[1].score = exp;
		listRunScore[1].runShow();
		listRunScore[2].score = diamond;
		listRunScore[2].runShow();

		// The hero object is kept in pl so that watchSuccess can add the second exp payment to the
		// same instance.
		pl = new Player();
		pl.name = PlayerPrefs.GetString("SELECTED_HERO").Trim(' ');
		pl.init();
		pl.addExp(exp);
		txtLevel.text = (pl.level +1).ToString();
		sliderExp.fillAmount = pl.getValueInSlide();
		txtSliderExp.text = pl.exp + "/" + pl.getExpNext();
		avatarPlayer.sprite = Resources.Load<Sprite>("Logo/" + pl.name);

		// saveData depends on levelStandrad computed above; it advances LEVEL, which is why replay
		// later steps it back.
		saveData();
		savedataGOLDDIAMOND();
	}
	private void savedataGOLDDIAMOND()
	{
		GameSave.ins.addGOLD(gold);
		GameSave.ins.addDIAMOND(diamond);
		GameSave.ins.addGOLDMission(gold);
		GameSave.ins.addDIAMONDMission(diamond);
		PlayerPrefs.SetInt("DAY_COLLECT_100_GOLD", PlayerPrefs.GetInt("DAY_COLLECT_100_GOLD") + gold);
	}
	public void enableBtn()
	{
		btnGroup.SetActive(true);
	}
	[SerializeField] GameObject btnX2;
	public void watchVideo()
	{
		GameAudio.ins.audioMouseClick();
        // Tries AdsManager first and then UnityAds, and hiding btnX2 means the doubling is offered
        // only once per screen. NAVIGATERESULT becomes X2, so runScore counters that finish later
        // enable no button group; btnGroup is therefore turned on here directly.
        PlayerPrefs.SetString("CONTINUE", "WIN");
		PlayerPrefs.SetString("NAVIGATERESULT", "X2");
		btnGroup.SetActive(true);
        if (AdsManager.adsManager.adsIsReady())
        {
			GameSave.ins.addWatchVideo();
			btnX2.SetActive(false);
			AdsManager.adsManager.showRewardVideo();
		}
        else if (UnityAds.unityAds.adsIsReady())
        {
			GameSave.ins.addWatchVideo();
			btnX2.SetActive(false);

			UnityAds.unityAds.ShowRewardedAd();
		}
		else 
		{
			notReadyAds.SetActive(true); 
		}
	}

	[SerializeField] List<runScore> listRunScore;
	[SerializeField] List<runScore> listRunScoreX2;
    private Player pl;
    /// <summary>
    /// Runs after a completed rewarded ad: it shows the stored amounts on the X2 counters and
    /// credits them a second time, which doubles the total received.
    /// </summary>
    public void watchSuccess()
	{
		watchSucessDialog.SetActive(true);
		listRunScoreX2[0].score = gold;
		listRunScoreX2[0].runShow();
		listRunScoreX2[1].score = exp;
		listRunScoreX2[1].runShow();
		listRunScoreX2[2].score = diamond;
		listRunScoreX2[2].runShow();
		pl.addExp(exp);
		savedataGOLDDIAMOND();
	}

	public void resetReward()
	{
		listRunScoreX2[0].reset();
		listRunScoreX2[1].reset();
		listRunScoreX2[2].reset();
	}

	private void get_EXP_DIAMOND_GOLD_default()
	{
		// Reads GameSave.indexMap before saveData updates it, then takes the first dic_map entry,
		// in enumeration order, whose bound is at least that value. With the entries enumerated as
		// declared, 15 picks band 2, giving 130/130/3. A multiple of 30 gives 0, which falls in
		// band 1.
		int levelInMap = GameSave.indexMap % 30;
		int key = 0;
		foreach (var item in dic_map)
		{
			if (levelInMap <= item.Value)
			{
				key = item.Key;
				break;
			}
		}
		switch (key)
		{
			case 1:
				gold_default = 100;
				exp_default = 100;
				diamond_default = 3;
				break;
			case 2:
				gold_default = 130;
				exp_default = 130;
				diamond_default = 3;
				break;
			case 3:
				gold_default = 150;
				exp_default = 150;
				diamond_default = 3;
				break;
			default:
				gold_default = 150;
				exp_default = 150;
				diamond_default = 3;
				break;
		}
	}

	public void showStar()
	{
		totalStar = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerNPC>().totalLife;
        foreach (Transform item in activeStar)
        {
			// Star children are named by number, so with totalStar 2 the stars 1 and 2 show; a
			// child name that is not numeric throws.
			item.gameObject.SetActive(int.Parse(item.gameObject.name)<=totalStar);
		}
        for (int i = 0; i < listGift.Count; i++)
        {
			// Hides gifts at index totalStar and beyond; with 2 stars, only gifts 0 and 1 stay
			// visible.
			if (i>totalStar-1)
            {
				listGift[i].SetActive(false);
            }
        }
	}
	public void openGift(GameObject obj)
    {
		obj.GetComponent<Image>().raycastTarget =false;
    }
	public void openGiftAnim(GameObject obj)
    {
		GameAudio.ins.audioMouseClick();
		// numOpenGift starts at 1 and drops to 0, so only the first gift clicked opens.
		if (numOpenGift == 1)
		{
			numOpenGift--;
			obj.transform.Find("effect").gameObject.SetActive(true);
			StartCoroutine(delayOpenGift(obj));

		}
	}
	IEnumerator delayOpenGift(GameObject obj)
    {
		yield return new WaitForSeconds(4);
		obj.GetComponent<Animator>().Play("gift_open");
		obj.transform.Find("effect").gameObject.SetActive(false);
		// With int bounds, Random.Range excludes the upper bound, so indexRd is 0 (100 gold) or 1
		// (5 diamond).
		int indexRd = Random.Range(0, 2);
		if (indexRd == 0)
		{
			obj.transform.Find("GOLD").gameObject.SetActive(true);
			GameSave.ins.addGOLD(100);
			GameSave.ins.addGOLDMission(100);
		}
		if (indexRd == 1)
		{
			obj.transform.Find("DIAMOND").gameObject.SetActive(true);
			GameSave.ins.addDIAMOND(5);
			GameSave.ins.addDIAMONDMission(5);
		}
	}
	public void saveNavigate(string _str)
    {
		PlayerPrefs.SetString("NAVIGATE_ADS", _str);
    }
	public void replay()
	{
		GameAudio.ins.audioMouseClick();
		PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
		// LEVEL is stepped back one because saveData already advanced it on win, so the replay
		// loads the same level; a map's level 30 was not advanced.
		if (levelStandrad < 30)
			PlayerPrefs.SetInt("LEVEL", PlayerPrefs.GetInt("LEVEL") - 1);
		GameSave.indexMap = PlayerPrefs.GetInt("LEVEL");

		GameSave.pauseGame = false;
		SceneManager.LoadScene("main_" + PlayerPrefs.GetInt("MAP").ToString());
	}
	public void home()
	{
		GameAudio.ins.audioMouseClick();
		objWin.SetActive(false);
		PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
		// The NAVIGATE_HOME value is what separates home from next; both store LEVELSAVE and show
		// the loading overlay.
		PlayerPrefs.SetString("NAVIGATE_HOME", "HOME");
		GameSave.ins.resetItemPower();
		transform.localScale = Vector2.zero;
		GUIInGame.ins.loading.SetActive(true);
	}

	public void next()
	{
		GameAudio.ins.audioMouseClick();
		PlayerPrefs.SetInt("LEVELSAVE", PlayerPrefs.GetInt("LEVEL"));
		PlayerPrefs.SetString("NAVIGATE_HOME", "MAP");
		GUIInGame.ins.loading.SetActive(true);
		objWin.SetActive(false);
	}

	private void saveData()
	{
		level = PlayerPrefs.GetInt("LEVEL");
		numMap = PlayerPrefs.GetInt("MAP");
		// dicLevelKey maps the map number to its PlayerPrefs key holding how far the player has
		// unlocked on that map; a MAP outside 1..5 throws here.
		numLevelOfMap = PlayerPrefs.GetInt(dicLevelKey[numMap]);
		if (levelStandrad < 30)
		{
			level++;
            // For example, LEVEL 7 at map position 7 with 7 unlocked becomes LEVEL 8 with 8
            // unlocked; winning an earlier level leaves the unlocked count unchanged.
            if (levelStandrad >= numLevelOfMap)
			{
				numLevelOfMap++;
			}
			GameSave.indexMap = level;
			PlayerPrefs.SetInt(dicLevelKey[numMap], numLevelOfMap);
		}
		else
		{
			// At a map's level 30, LEVEL is left as it is, and a pass flag is stored only for maps
			// 1, 3 and 5.
			switch (numMap)
			{
				case 1:
					PlayerPrefs.SetString("PASS_SNOW", "OK");
					break;
				case 3:
					PlayerPrefs.SetString("PASS_ZOMBIE", "OK");
					Debug.Log("Zombie: " + PlayerPrefs.GetString("PASS_ZOMBIE"));
					break;
				case 5:
					PlayerPrefs.SetString("PASS_UFO", "OK");
					break;
			}
		}
		// The analytics event fires only when the new LEVEL's place within its map (1..30) is
		// exactly one of these milestones.
		switch ((level - 1) % 30 + 1)
		{
			// For example, level 35 gives 34 % 30 + 1 = 5; a win at position 30, where LEVEL is
			// not advanced, logs 30.
			case 5:
				writeGA(dicNameMap[numMap], 5);
				break;
			case 10:
				writeGA(dicNameMap[numMap], 10);
				break;
			case 15:
				writeGA(dicNameMap[numMap], 15);
				break;
			case 20:
				writeGA(dicNameMap[numMap], 20);
				break;
			case 25:
				writeGA(dicNameMap[numMap], 25);
				break;
			case 30:
				writeGA(dicNameMap[numMap], 30);
				break;
		}
		PlayerPrefs.SetInt("MAP", numMap);
		PlayerPrefs.SetInt("LEVEL", level);
	}

	public void Navigate_Next()
	{
		PlayerPrefs.SetString("NAVIGATE_HOME", "MAP");
		GUIInGame.ins.loading.SetActive(true);
	}

	public void Navigate_Replay()
	{
		Debug.Log("Navigate replay");
		GameSave.pauseGame = false;
		SceneManager.LoadScene("main_" + PlayerPrefs.GetInt("MAP").ToString());
	}

	public void NavigateAds(string _key)
	{
		PlayerPrefs.SetString("NAVIGATE_ADS", _key);
	}

	public void showAds(bool showBanner)
    {
		GUIInGame.ins.SendMessage("DELAY_ADS");
	}

	private AudioSource source;
	void writeGA(string _values, int _quantity)
	{
		// Sends the map name as the event label and the milestone number as its value.
		GoogleAnalyticsV4.getInstance().LogEvent("Campain", "Level", _values, _quantity);
	}

}
