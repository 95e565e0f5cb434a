/*
 * Drives a prize wheel. actionStart spends one saved spin and sets isStart; Update speeds the
 * wheel up to speedMax, slows it to zero, then reads the prize from listGift at the slot reported
 * by targetVQMM. Prizes credit gold or diamonds through UIController, or open a random-gift
 * dialog. Spins are kept in PlayerPrefs under TOTAL_ROTATE and come from buying with diamonds,
 * from the TOTAL_SPIN allowance, or from watchSuccess after a rewarded video. isFirst and
 * isRotateNext gate actionStart so a new spin cannot begin while one is running.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class VQMM : MonoBehaviour
{
    /// <summary>
    /// Fixed local height; Update puts the wheel back at (0, y, 0) every frame.
    /// </summary>
    [SerializeField]
    float y;
    /// <summary>
    /// Degrees turned per frame. It changes by 2 per second, so with a speedMax of 10 the wheel
    /// takes 5 seconds to speed up and 5 to slow down.
    /// </summary>
    [SerializeField]
    float spedd;
    [SerializeField]
    float speedMax;

    public bool isStart, isStop;

    [SerializeField]
    Text txtDialog;
    [SerializeField]
    Text txtTotalRotate;
    [SerializeField]
    Text txtSpinNewDay;

    [SerializeField]
    GameObject dialogReceive;
    [SerializeField]
    GameObject notEnoughSpinPopup;
    [SerializeField]
    GameObject notEnoughtDiamondPopup;
    [SerializeField]
    GameObject receive1SpinPopup;
    [SerializeField]
    GameObject networkErrorConnection;

    [SerializeField]
    GameObject openGiftDialog;
    [SerializeField]
    GameObject notReadyAds;
    [SerializeField]
    Text txtDialogReceive;

    [SerializeField]
    GameObject objVQMM;
    public GiftVQMMController GVC;
    /// <summary>
    /// Diamond cost of one bought spin, charged in ConfirmBuySpin.
    /// </summary>
    public int priceSpin = 30;
    public bool isRotateNext = false;
    public Target_VQMM targetVQMM;

    public List<string> listGift;
    /// <summary>
    /// Set when a spin starts and cleared by resetText two seconds after it ends, or by
    /// watchSuccess.
    /// </summary>
    bool isFirst = false;

    public int totalRotate;
    public int totalSpinNewDay = 0;
    public int timeWait;
    [SerializeField]
    GameObject buySpinDialog;

    [SerializeField]
    getDateTime dateTime;
    private readonly string urlPush = "http://ads.example/pushRewardedMonthlyGift.php?game_id=boomber_man&device_id=";
    private string URLPOST;
    private string urlGET;
    public static VQMM ins;
    private void Awake()
    {
        // Whichever instance runs Awake last becomes the one reached through VQMM.ins.
        VQMM.ins = this;
    }

    void OnEnable()
    {
        txtTotalRotate.text = "Spin \n" + PlayerPrefs.GetInt("TOTAL_ROTATE");

        // Turns the wheel to a random start angle each time it is enabled.
        rotateRandom();
    }

    bool checkConnection()
    {
      
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }

    //get device id
    private string getDeviceID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    IEnumerator pushData()
    {
        URLPOST = urlPush + getDeviceID();
        WWW www = new WWW(URLPOST);
        Debug.Log("Push Data:" + URLPOST);
        yield return www;
    }

    void Update()
    {

       

        if (isStart)
        {
            isStop = false;
            if (spedd < speedMax)
            {
                // Once spedd reaches speedMax, isStop is set, and the slowing branch below starts
                // in the same frame.
                spedd += Time.deltaTime * 2;
            }
            else
            {

                spedd = speedMax;

                isStop = true;

            }



        }

        if (isStop)
        {


            isStart = false;
            if (spedd > 0)
            {
                spedd -= Time.deltaTime * 2;

            }
            else
            {



              
                spedd = 0;
                isStop = false;
                isRotateNext = false;
                txtDialog.gameObject.SetActive(true);
                // Collider names are 1-based slot numbers, hence the -1; a gift such as 250_GOLD
                // splits into 250 and GOLD. A kind other than GOLD, DIAMOND or RANDOM matches no
                // case and grants nothing.
                string[] arrTag = listGift[targetVQMM._val - 1].Split('_');
                switch (arrTag[1])
                {
                    case "GOLD":
                        dialogReceive.SetActive(true);
                        txtDialogReceive.text = "Congratulations you have recieved " + arrTag[0] + " gold !";
                        UIController.ins.setGold(int.Parse(arrTag[0]));
                        // Adds the gold to the balance, then counts the same amount toward
                        // gold-collecting missions.
                        UIController.ins.addGoldMission(int.Parse(arrTag[0]));
                        setStep(4, 0);
                        break;
                    case "DIAMOND":
                        dialogReceive.SetActive(true);
                        txtDialogReceive.text = "Congratulations you have recieved " + arrTag[0] + " diamond !";
                        UIController.ins.setDiamond(int.Parse(arrTag[0]));
                        UIController.ins.addDiamondMission(int.Parse(arrTag[0]));
                        setStep(4, 0);
                        break;
                    case "RANDOM":
                        openGiftDialog.SetActive(true);
                        txtDialogReceive.text = "Congratulations you have recieved 1 gift random !";
                        setStep(5, 0);
                        break;
                }

                // resetText clears isFirst after 2 s. Until then actionStart does nothing.
                Invoke("resetText", 2);

            }



        }

        // spedd is applied per frame without deltaTime scaling, so the turn rate follows the frame
        // rate.
        transform.RotateAround(transform.position, Vector3.forward, spedd);
        transform.localPosition = new Vector3(0, y, 0);
    }



    void resetText()
    {
        txtDialog.text = string.Empty;
        isStop = false;
        txtDialog.gameObject.SetActive(false);
        isFirst = false;

    }

    //start



    public void actionStart()
    {

        // isRotateNext is cleared when the wheel stops, when a spin is bought, or by watchSuccess;
        // until then further presses do nothing.
        if (!isRotateNext && !isFirst)
        {

            if (PlayerPrefs.GetInt("TOTAL_ROTATE") >= 1)
            {
                // The saved TOTAL_ROTATE value, not totalRotate, is the one checked and shown.
                totalRotate--;
                saveRotate(-1);
                txtTotalRotate.text = "Spin \n" + PlayerPrefs.GetInt("TOTAL_ROTATE");

                if (!isFirst)
                {
                    isFirst = true;
                    isStart = true;
                    isStop = false;

                }

            }
            else
            {
                notEnoughSpinPopup.SetActive(true);
            }

            // Runs whether or not a spin was available, and isRotateNext is set even on the
            // not-enough path, so a later press first needs one of the clearings.
            setStep(4, 9);

            isRotateNext = true;

        }

    }

    public void actionStop()
    {

        isStart = false;
        isStop = true;
    }


    void rotateRandom()
    {
        List<int> listRotateRandom = new List<int>()
        {
          0,
          30,
          45,
          60,
          90,
          120,
          150,
          180
        };


        // Random.Range with int bounds excludes the upper bound, so each of the eight angles can
        // be chosen.
        objVQMM.transform.Rotate(0, 0, listRotateRandom[UnityEngine.Random.Range(0, listRotateRandom.Count)]);
    }

    //open popup buy spin 30 diamond
    public void BuySpin()
    {
        buySpinDialog.SetActive(true);

    }

    public void ConfirmBuySpin()
    {
        // Checks the saved DIAMOND balance before charging; setDiamond is given a negative amount
        // to subtract the price.
        if (PlayerPrefs.GetInt("DIAMOND") >= priceSpin)
        {
            AudioControl.ins.audioGetSpin();
            UIController.ins.setDiamond(-priceSpin);

            totalRotate++;
            saveRotate(1);
            txtTotalRotate.text = "Spin \n" + PlayerPrefs.GetInt("TOTAL_ROTATE");
            receive1SpinPopup.SetActive(true);
            // Clearing this lets actionStart run again after a press that found no spins.
            if (isRotateNext)
            {
                isRotateNext = false;
            }
            setStepDialog(8);

        }
        else
        {
            AudioControl.ins.audioFailed();
            notEnoughtDiamondPopup.SetActive(true);
            setStepDialog(10);
        }
    }

    public void Free()
    {
        // Stores YES under GET_SPIN on the first call; the rest of this method does not read it.
        if (!PlayerPrefs.HasKey("GET_SPIN"))
        {
            PlayerPrefs.SetString("GET_SPIN", "NO");
        }
        if (PlayerPrefs.GetString("GET_SPIN").Equals("NO"))
        {
            PlayerPrefs.SetString("GET_SPIN", "YES");
        }

        // Moves one spin from the TOTAL_SPIN allowance into TOTAL_ROTATE, updating both labels.
        if (PlayerPrefs.GetInt("TOTAL_SPIN") >= 1)
        {
            AudioControl.ins.audioGetSpin();
            totalRotate++;
            saveRotate(1);
            txtTotalRotate.text = "Spin \n" + PlayerPrefs.GetInt("TOTAL_ROTATE");
            totalSpinNewDay--;
            saveSpin(-1);
            txtSpinNewDay.text = "Total :" + PlayerPrefs.GetInt("TOTAL_SPIN");
            receive1SpinPopup.SetActive(true);
        }
        else
        {
            AudioControl.ins.audioFailed();

            notEnoughSpinPopup.SetActive(true);
        }
    }

    public void saveRotate(int _amount)
    {
        PlayerPrefs.SetInt("TOTAL_ROTATE", PlayerPrefs.GetInt("TOTAL_ROTATE") + _amount);
    }

    public void saveSpin(int _amount)
    {
        PlayerPrefs.SetInt("TOTAL_SPIN", PlayerPrefs.GetInt("TOTAL_SPIN") + _amount);
    }

    public void callClose(GameObject obj)
    {
        obj.SetActive(false);
    }


    /// <summary>
    /// Grants one spin after a rewarded video and clears both gates, so a spin can start at once.
    /// </summary>
    public void watchSuccess()
    {
        isRotateNext = false;
        isFirst = false;
        saveRotate(1);
        txtTotalRotate.text = "Spin \n" + PlayerPrefs.GetInt("TOTAL_ROTATE");
        receive1SpinPopup.SetActive(true);
        setStep(2, 0.5f);
    }
    private void setStep(int index, float time)
    {
        // status is set to NO just before the check, so index is written to STEP_GUIDE_VQMM on
        // every call.
        string status = PlayerPrefs.GetString("DONE_GUIDE_VQMM");

        status = "NO";
        if (status.Equals("NO"))
        {
            PlayerPrefs.SetInt("STEP_GUIDE_VQMM", index);
        }
    }
    public void setStepDialog(int index)
    {

        // Writes only while the saved DONE_GUIDE_VQMM string equals NO; doneStep ends this by
        // storing YES.
        if (PlayerPrefs.GetString("DONE_GUIDE_VQMM").Equals("NO"))
        {
            PlayerPrefs.SetInt("STEP_GUIDE_VQMM", index);
        }
    }
    public void watchVideo()
    {
        // Stores VQMM under CONTINUE, then tries AdsManager before UnityAds, counting the watch
        // toward missions before the ad is shown.
        PlayerPrefs.SetString("CONTINUE", "VQMM");
        if (AdsManager.adsManager.adsIsReady())
        {
            UIController.ins.addWatchVideo(1);
            AdsManager.adsManager.showRewardVideo();
        }
        else if (UnityAds.unityAds.adsIsReady())
        {
            UIController.ins.addWatchVideo(1);
            UnityAds.unityAds.ShowRewardedAd();
        }
        else
        {
            notReadyAds.SetActive(true);

        }
    }

    public void doneStep()
    {
        PlayerPrefs.SetString("DONE_GUIDE_VQMM", "YES");
    }
}
