/*
 * Decides whether a new day has started for daily rewards by comparing a date fetched from the
 * server with the last reward date the server holds for this device. getTime runs on enable or
 * through getNewDay, and it skips the network when there is no connection. Otherwise it fetches
 * the server date, then the device's last reward date as JSON, and asks isNewDay to compare the
 * two. On a new day it resets the daily counters and reward keys in PlayerPrefs and sends the
 * device ID through pushData. UIController.showSpin runs at the end in every case.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using SimpleJSON;

public class getDateTime : MonoBehaviour
{
    const string url = "http://ads.gameserver.example/getSystemTime.php";
    const string urlPush = "http://ads.gameserver.example/pushRewardedMonthlyGift.php?game_id=boomber_man&device_id=";
    const string urlGet = "http://ads.gameserver.example/getLastedTimeRewarded.php?game_id=boomber_man&device_id=";

    private string URLPOST;
    private string urlGET;
    string timeServer;
    string timeClient;

    string[] arrTimeServer;
    string[] arrTimeClient;

    [SerializeField] GameObject NewDayDialog;

    private UnityWebRequest data;
    private UnityWebRequest dataClient;
    /// <summary>
    /// Static flag; isNewDay clears it every time it returns false.
    /// </summary>
    public static bool DAYNEW = false;
    int yearSV, monthSV, daySV, yearCL, monthCL, dayCL;
    private void OnEnable()
    {
        
        StartCoroutine(getTime());
    }
    public void getNewDay()
    {
        StartCoroutine(getTime());
    }
    private bool checkConnection()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
            return false;
        return true;
    }
    IEnumerator getTime()
    {
        if (checkConnection())
        {
            data = UnityWebRequest.Get(url);
            yield return data.Send();
            Debug.Log("time: " + data.error);
            if (data.error == null)
            {
                timeServer = data.downloadHandler.text;
                Debug.Log("time Server: " + timeServer);
                // The server text is split on '/' and read as day, month and year at indices 0, 1
                // and 2.
                arrTimeServer = timeServer.Split(new char[] { '/' });
            }
            urlGET = urlGet + getDeviceID();
            dataClient = UnityWebRequest.Get(urlGET);
            yield return dataClient.Send();

            if (dataClient.error == null)
            {
                timeClient = dataClient.downloadHandler.text;
                JSONNode itemData = JSON.Parse(timeClient);
                string checkStatus = itemData["data"];
                // A data value of False means no reward is recorded yet; the client date becomes
                // 0/0/0, so any real server date counts as newer.
                if (!checkStatus.Equals("False"))
                {
                    string date = itemData["data"]["lasted_date"];
                    arrTimeClient = date.Split(new char[] { '/' });
                }
                else
                {
                    string date = "0/0/0";
                    arrTimeClient = date.Split(new char[] { '/' });
                }
            }
            if (isNewDay())
            {
                Debug.Log("Ngay Moi");
                PlayerPrefs.SetInt("CHECKIN_DAYGIFT", 1);
                PlayerPrefs.SetInt("TOTAL_ROTATE", 1);
                PlayerPrefs.SetInt("FREECOIN_WATCH", 0);               
                PlayerPrefs.SetInt("FREECOIN_SHARE", 0);
                UIController.ins.getRotateSpin();
                PlayerPrefs.SetInt("DAY_BUY_ITEM_IN_SHOP", 0);
                PlayerPrefs.SetInt("DAY_COLLECT_100_GOLD", 0);
                PlayerPrefs.SetInt("DAY_PLAY_10_MATCH", 0);
                PlayerPrefs.SetInt("DAY_USE_5_ITEM_SUPPORT", 0);
                PlayerPrefs.DeleteKey("REWARD_DAY_BUY_ITEM_IN_SHOP");
                PlayerPrefs.DeleteKey("REWARD_DAY_COLLECT_100_GOLD");
                PlayerPrefs.DeleteKey("REWARD_DAY_PLAY_10_MATCH");
                PlayerPrefs.DeleteKey("REWARD_DAY_USE_5_ITEM_SUPPORT");
                // pushData sends the device ID to the push endpoint only after the counters are
                // reset; its response is not read.
                StartCoroutine(pushData());
            }
        }
        // Runs even without a connection, so the spin UI appears whether or not the check took
        // place.
        UIController.ins.showSpin();
    }

    public bool isNewDay()
    {
        // Both request errors are checked first, so a failed fetch returns false before any
        // parsing.
        if (data.error == null && dataClient.error == null)
        {
            yearSV = int.Parse(arrTimeServer[2]);
            monthSV = int.Parse(arrTimeServer[1]);
            daySV = int.Parse(arrTimeServer[0]);
            yearCL = int.Parse(arrTimeClient[2]);
            monthCL = int.Parse(arrTimeClient[1]);
            dayCL = int.Parse(arrTimeClient[0]);
            // Compares the year first, then the month within the same year, then the day within
            // the same month; a later server value at any of these levels returns true.
            if (yearSV >= yearCL)
            {
                if (yearSV > yearCL)
                {
                    return true;
                }
                if (monthSV > monthCL)
                {
                    return true;
                }
                if (monthSV == monthCL)
                {
                    if (daySV > dayCL)
                    {
                        Debug.Log("isNewDay");
                        DAYNEW = true;
                        return true;
                    }
                }
            }
        }
        DAYNEW = false;
        return false;
    }
    private string getDeviceID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }
    IEnumerator pushData()
    {
        URLPOST = urlPush + getDeviceID();
        WWW www = new WWW(URLPOST);
        yield return www;
    }
}
