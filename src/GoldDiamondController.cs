/*
 * Runs the gold and diamond shop panel through a static instance set in Awake. The tab methods
 * switch which of the GOLD and DIAMOND panels is visible and swap the tab sprites. showDialog
 * records the chosen slot in idGold so that getRewardGold can later call save on that SlotGoldUI
 * entry. Purchase results are shown in two steps: saveVal and saveImg must first store the amount
 * and icon, then showDialogBuyDiamond or showDialogBuyGold copy them into a result dialog. Free
 * starts a rewarded video, while getGold and getDiamond credit fixed amounts through UIController.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;

public class GoldDiamondController : MonoBehaviour
{
    [SerializeField]
    private GameObject GOLD, DIAMOND, watchVideoDialog;
    [SerializeField]
    public GameObject dialogConfirm, NotEnoughDiamondDialog, buyDiamondSucessDialog, buyGoldSuccessDialog;
    [SerializeField]
    private GameObject rewardGold, rewardDiamond, notReadyAds;
    [SerializeField]
    private Transform transButtonGOLD, transButtonDIAMOND;
    [SerializeField]
    private Sprite spSelect, spNotSelect;
    [SerializeField]
    private Image imgGold, imgDiamond;
    public List<SlotGoldUI> SGU;
    public int idGold, idDiamond;
    /// <summary>
    /// Assigned in Awake, so it is null until an instance has woken, and a later instance replaces
    /// the earlier one.
    /// </summary>
    public static GoldDiamondController ins;

    [SerializeField]
    private Text txtDiamond, txtGold, txtBuyGold, txtBuyDiamond;
    [SerializeField]
    private GameObject objDiamond, objGold;
    [SerializeField]
    private Image imgBuyDiamond, imgBuyGold, imgShowDialog;
    public Image imgSave;
    [SerializeField]
    private List<Image> listImg;

    [SerializeField]
    private GameObject btnBackup;
    [SerializeField]
    private GameObject btnRestore;

    private void Awake()
    {
        ins = this;
    }

    public int valsave;

    private void OnEnable()
    {
        // The restore button shows only when ISBACKUP holds exactly "YES", the value written by
        // write; any other stored value hides it.
        btnRestore.SetActive(PlayerPrefs.GetString("ISBACKUP").Equals("YES"));
    }

    public void write()
    {
        PlayerPrefs.SetString("ISBACKUP", "YES");
    }

    public void selectGOLD()
    {
        GOLD.SetActive(true);
        DIAMOND.SetActive(false);
        imgGold.sprite = spSelect;
        imgDiamond.sprite = spNotSelect;
    }
    public void selectDIAMOND()
    {
        GOLD.SetActive(false);
        DIAMOND.SetActive(true);
        imgGold.sprite = spNotSelect;
        imgDiamond.sprite = spSelect;
    }

    private void setScale(Transform transObj, float x, float y)
    {
        transObj.localScale = new Vector2(x, y);
    }

    public void showDialog(Sprite sp,int _id,int _diamond,int _gold)
    {
        AudioControl.ins.audioMessage();
        dialogConfirm.SetActive(true);
        imgShowDialog.sprite = sp;
        // Stored for getRewardGold, which indexes SGU with it, so _id must lie within SGU's range.
        idGold = _id;
        txtDiamond.text = _diamond.ToString();
        txtGold.text = _gold.ToString();
    }


    public void getRewardGold()
    {
        AudioControl.ins.audioChange();
        SGU[idGold].save();
        buyDiamondSucessDialog.SetActive(true);
    }

    public void showDialogBuyDiamond()
    {
        buyDiamondSucessDialog.SetActive(true);
        txtBuyDiamond.text = valsave.ToString();
        imgBuyDiamond.sprite = imgSave.sprite;
    }

    public void showDialogBuyGold()
    {
        buyGoldSuccessDialog.SetActive(true);
        txtBuyGold.text = valsave.ToString();
        imgBuyGold.sprite = imgSave.sprite;
    }

    public void goIAP()
    {
        selectDIAMOND();
    }

    public void Free(string _val)
    {
        // CONTINUE is written before any ad check, so it is stored even when no ad is ready.
        // AdsManager is tried first and UnityAds second, and the watch-video counter is raised
        // only on the branches that start an ad.
        PlayerPrefs.SetString("CONTINUE", _val);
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

    public void rewardGOLD()
    {
        watchVideoDialog.SetActive(true);
        rewardGold.SetActive(true);
        rewardDiamond.SetActive(false);
        objGold.SetActive(true);
        objDiamond.SetActive(false);
    }
    public void rewardDIAMOND()
    {
        watchVideoDialog.SetActive(true);
        rewardGold.SetActive(false);
        rewardDiamond.SetActive(true);
        objGold.SetActive(false);
        objDiamond.SetActive(true);
    }

    public void getGold()
    {
        // Fixed rewards of 200 gold or 10 diamonds, each also added to the matching mission
        // progress.
        UIController.ins.setGold(200);
        UIController.ins.addGoldMission(200);
    }
    public void getDiamond()
    {
        UIController.ins.setDiamond(10);
        UIController.ins.addDiamondMission(10);
    }

    public void saveVal(int _value)
    {
        valsave = _value;
    }

    public void saveImg(Image img)
    {
        imgSave = img;
    }

}
