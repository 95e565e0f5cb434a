/*
 * Loads the daily gift panel's data each time it is enabled. One coroutine fetches the monthly
 * gift list and the server's date, while a 10-second timeout coroutine swaps the loading view for
 * the network-error dialog if loading has not finished. Once both replies have text, the date
 * becomes a weekday number 1–7 with Monday as 1. Today's tile is then selected and every
 * DailyGiftUI refreshes its sprites. Selecting a tile picks which claim button shows and fills the
 * GiftDailyUI slots from that day's entry. The static ins, set in Awake, lets GiftDailyUI read the
 * shared sprites and open the random dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class DailyGiftController : MonoBehaviour
{
    [SerializeField]
    private GameObject objLoading;

    [SerializeField]
    private GameObject objChild;

    /// <summary>
    /// One tile per weekday: index i stands for day i+1 and is compared with dayInWeek in
    /// onSelected.
    /// </summary>
    public DailyGiftUI[] DGU;
    /// <summary>
    /// Reward slots for the selected day. Each slot's GameObject name is parsed with int.Parse as
    /// its 1-based position and compared with the day's amount, so every name must be an integer.
    /// </summary>
    public GiftDailyUI[] GDU;
    public static DailyGiftController ins;

    public getDateTime getDT;
	[SerializeField]
	public Sprite spGold;
    [SerializeField]
    public Sprite spDiamond;
    [SerializeField]
    public Sprite spRandom;
    [SerializeField]
    public Sprite bgGoldDiamond;
    [SerializeField]
    public Sprite bgCardHeroItem;
	[SerializeField]
	private GameObject randomGiftDialog;
	[SerializeField]
	private GameObject getRewardSuccessDialog;
    [SerializeField]
    private GameObject networkErrorDialog;
    [SerializeField]
    private OpenBoxController OBX;
    [SerializeField]
    private GameObject notReadyAds;
    [SerializeField]
    public GameObject btnReceived;
    [SerializeField]
    public GameObject btnWatchVideo;
    [SerializeField]
    public GameObject objbtnGet;
    public const string URLGET = "http://ads.gamestudio.example/getMonthlyGift.php?game_id=boomber_man";
    private const string urlTIME = "http://ads.gamestudio.example/getSystemTime.php";
    /// <summary>
    /// Raw reply text. An empty string counts as no data in isHaveData.
    /// </summary>
    string dataGet = string.Empty;
    string dataGetTime = string.Empty;

    /// <summary>
    /// One day's entry from the "data" array of the gift reply. code holds up to three
    /// comma-separated reward codes, and amount is their count as text.
    /// </summary>
    [Serializable]
    public class info
    {
        public string date;
        public string code;
        public string amount;
    }


    [SerializeField]
    private List<GameObject> listStep;
    [SerializeField]
    private Transform guide_1;

    /// <summary>
    /// Turns DayOfWeek names into 1..7 with Monday first, where DayOfWeek itself numbers Sunday as
    /// 0. For example, Wednesday maps to 3.
    /// </summary>
    Dictionary<string, int> dicDAYINWEEK = new Dictionary<string, int>() { 
            {"Monday",1},
            {"Tuesday",2},
            {"Wednesday",3},
            {"Thursday",4},
            {"Friday",5},
            {"Saturday",6},
            {"Sunday",7}
        };

    public List<info> listInfo;
    public List<string> listHero;
    public List<string> listItem;
    public List<string> listPower;

    /// <summary>
    /// 1-based day of the last selected tile. getRewardWatchVideo turns it back into an index.
    /// </summary>
    public int idSelected;

    /// <summary>
    /// Reward count of the last day passed to getAmountChild. btnGet and getRewardWatchVideo use it
    /// to choose which slots to save.
    /// </summary>
    int _amount;

    public int dayInWeek;
    /// <summary>
    /// Kept so checkTimeOut can stop the load in progress.
    /// </summary>
    Coroutine loader;

    private void OnEnable()
    {
        // Because this runs on every enable, reopening the panel fetches the data again.
        loader = StartCoroutine(getData());
        getDT.getNewDay();
    }

    bool checkConnection()
    {
        // Reports only whether the device has any network route. It does not check that the server
        // answers.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Cleared at the start of getData and set once both replies have text. checkTimeOut reads it
    /// after its wait.
    /// </summary>
    bool loadDone = false;

    IEnumerator checkTimeOut()
    {
        // After 10 seconds without a finished load, stops loader and replaces the loading view
        // with the error dialog.
        yield return new WaitForSeconds(10);
        if (!loadDone)
        {
            Debug.Log("khong co manggggggggggg");
            StopCoroutine(loader);
            objLoading.SetActive(false);
            networkErrorDialog.SetActive(true);
        }
    }

    IEnumerator getData()
    {
        loadDone = false;
        // The timeout starts before the connection check. With no network, getData ends at once
        // and the error dialog appears 10 seconds later.
        StartCoroutine(checkTimeOut());
        if (checkConnection())
        {
            UnityWebRequest giftRequest = null;
            UnityWebRequest timeRequest = null;
            giftRequest = UnityWebRequest.Get(URLGET);
            timeRequest = UnityWebRequest.Get(urlTIME);
            // The two requests run one after the other, and each yield waits for its reply.
            yield return giftRequest.Send();
            yield return timeRequest.Send();
            dataGet = giftRequest.downloadHandler.text;
            dataGetTime = timeRequest.downloadHandler.text;

            // If either reply is empty, nothing here changes, so the loading view stays until the
            // timeout shows the error dialog.
            if (isHaveData(dataGet) && isHaveData(dataGetTime))
            {
                objLoading.SetActive(false);
                objChild.SetActive(true);
                loadDone = true;
                StopCoroutine(checkTimeOut());
                // The time reply is read as day/month/year separated by '/'. The parts are
                // reordered into year##month##day to match the exact format, so day and month must
                // be two digits.
                string[] dateParts = dataGetTime.Split('/');
                string yearMonthDay = dateParts[2] + "##" + dateParts[1] + "##" + dateParts[0];
                DateTime parsedDate = DateTime.ParseExact(yearMonthDay, "yyyy##MM##dd", null);
                foreach (KeyValuePair<string, int> item in dicDAYINWEEK)
                {
                    if (item.Key == parsedDate.DayOfWeek.ToString())
                    {
                        dayInWeek = item.Value;
                        break;
                    }
                }


                // The "data" field is serialized again and mapped into a list of info. Index 0 is
                // Monday's entry, matching the DGU tiles.
                listInfo = JsonMapper.ToObject<List<info>>(JsonMapper.ToObject(dataGet)["data"].ToJson());            

                // chuyen den ngay can mo dc qua
                onSelected(dayInWeek - 1);

                // Runs after onSelected, so the tiles refresh with today's selection already
                // applied.
                for (int index = 0; index < DGU.Length; index++)
                {
                    DGU[index].getSprites();
                }
            }
        }
    }

    bool isHaveData(string _val)
    {
        if (_val == null || _val == string.Empty)
        {
            return false;
        }
        return true;
    }

    private void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// Highlights tile id and clears the others. It then sets idSelected, picks the claim buttons
    /// by comparing id+1 with dayInWeek, and fills the reward slots.
    /// </summary>
    public void onSelected(int id)                      //ham active chon day
    {
        for (int index = 0; index < DGU.Length; index++)
        {
            if (index == id)
            {
                DGU[index].onSelected();
            }
            else
            {
                DGU[index].notSelected();
            }
        }
        //<------  gap nhan thuong -------->
        idSelected = id + 1;
        // Past days can only be claimed by watching a video. For today, a CHECKIN_DAYGIFT value of
        // 1 or more shows the get button and anything lower shows received. For later days, watch
        // and get are hidden and btnReceived keeps its last state.
        if ((id + 1) < dayInWeek)
        {
            btnWatchVideo.SetActive(true);
            btnReceived.SetActive(false);
            objbtnGet.SetActive(false);
        }
        else if ((id + 1) == dayInWeek)
        {
            int check = PlayerPrefs.GetInt("CHECKIN_DAYGIFT");
            objbtnGet.SetActive(check >= 1);
            btnReceived.SetActive(check < 1);
            btnWatchVideo.SetActive(false);
        }
        else if ((id + 1) > dayInWeek)
        {
            btnWatchVideo.SetActive(false);
            objbtnGet.SetActive(false);
        }
        getAmountChild(id);
    }

    /// <summary>
    /// Copies the day's codes into the slots and shows only the slots the day uses. An entry with
    /// an empty code changes nothing, so the slots keep the previous day's state.
    /// </summary>
    private void getAmountChild(int id)                 //ham luu giu du lieu 
    {

        if (listInfo[id].code != null && listInfo[id].code != string.Empty)
        {
            string codeChild = listInfo[id].code;
            _amount = int.Parse(listInfo[id].amount);
            // An amount of 2 with code "10_GOLD,RANDOM" gives slot 0 "10_GOLD" and slot 1
            // "RANDOM". An amount outside 1–3 leaves the codes as they were.
            if (_amount == 1)
            {
                GDU[0].code = codeChild;
            }
            if (_amount == 2)
            {
                string[] codes = codeChild.Split(',');
                GDU[0].code = codes[0];
                GDU[1].code = codes[1];
            }
            if (_amount == 3)
            {
                string[] codes = codeChild.Split(',');
                GDU[0].code = codes[0];
                GDU[1].code = codes[1];
                GDU[2].code = codes[2];
            }
            // With an amount of 2, slots named "1" and "2" are shown and refreshed, and the slot
            // named "3" is hidden.
            for (int index = 0; index < GDU.Length; index++)
            {
                if (int.Parse(GDU[index].name) <= _amount)
                {
                    GDU[index].gameObject.SetActive(true);
                    GDU[index].totalCode = _amount;
                    GDU[index].getInfo();
                }
                else
                {
                    GDU[index].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Claims today's gift. It shows the box dialog for dayInWeek, lets every active RANDOM slot
    /// open the random dialog, and then stores 0 in CHECKIN_DAYGIFT so today shows as received on
    /// the next selection.
    /// </summary>
    public void btnGet()
    {
        AudioControl.ins.audioFBLoginTrue();
        randomGiftDialog.SetActive(true);
        OBX.showGift(dayInWeek);
		UIController.ins.showSpin();
        // Only slots whose name is at most _amount are saved. The get button is visible only after
        // today was selected, so _amount then belongs to today.
        for (int index = 0; index < GDU.Length; index++)
        {
            if (int.Parse(GDU[index].name) <= _amount)
            {
                GDU[index].saveData();
            }
        }
        PlayerPrefs.SetInt("CHECKIN_DAYGIFT", 0);
        btnReceived.SetActive(true);
        btnWatchVideo.SetActive(false);
    }

    /// <summary>
    /// Called from GiftDailyUI.saveData for a slot whose code is RANDOM.
    /// </summary>
    public void openRandomDialog()
    {
        AudioControl.ins.audioFBLoginTrue();
        randomGiftDialog.SetActive(true);
        OBX.randomGif();
    }

    public void Navigate_Step()
    {
        // Expects a child of guide_1 named day_1 to day_7. Find returns null otherwise, and the
        // call fails.
        guide_1.transform.Find("day_" + dayInWeek).gameObject.SetActive(true);
    }

	public void WatchVideo()
    {
        // The "DAILY" marker is written before any ad starts. Reward ads are tried from AdsManager
        // first and UnityAds second; if neither is ready, the not-ready notice shows.
        PlayerPrefs.SetString("CONTINUE", "DAILY");
        if(AdsManager.adsManager.adsIsReady())
        {
            UIController.ins.addWatchVideo(1);
			AdsManager.adsManager.showRewardVideo();
        }
        else if(UnityAds.unityAds.adsIsReady())
        {
            UIController.ins.addWatchVideo(1);
            UnityAds.unityAds.ShowRewardedAd();
        }
        else
        {
            notReadyAds.SetActive(true);
        }
	}

    /// <summary>
    /// Gives a watched-video reward for the selected day. Slots are reloaded first because _amount
    /// may still belong to another day. It then shows that day's box, saves RANDOM slots, and
    /// reselects the tile to refresh the buttons.
    /// </summary>
    public void getRewardWatchVideo()
    {
        getAmountChild(idSelected - 1);
        AudioControl.ins.audioFBLoginTrue();
        randomGiftDialog.SetActive(true);
        OBX.showGift(idSelected);
		for (int index = 0; index < GDU.Length; index++)
        {
            if (int.Parse(GDU[index].name) <= _amount)
            {
                GDU[index].saveData();
            }
        }
        onSelected(idSelected - 1);

    }

    public void setStepDialog(int index)
    {
    }

    /// <summary>
    /// After the delay, shows only the step whose name parses to id and hides every other step.
    /// </summary>
    IEnumerator enableGUI(int id, float times)
    {
        yield return new WaitForSeconds(times);
        for (int index = 0; index < listStep.Count; index++)
        {
            listStep[index].SetActive(int.Parse(listStep[index].name).Equals(id));
        }
    }

    public void doneStep()
    {
        // Records in PlayerPrefs that the daily-gift guide has been completed.
        PlayerPrefs.SetString("DONE_GUIDE_DAILYGIFT", "YES");
    }
}
