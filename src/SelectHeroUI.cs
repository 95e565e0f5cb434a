/*
 * Controls one hero card in the hero selection list. init builds a Player from the GameObject's
 * trimmed name and fills the stat texts. For a locked hero it shows card progress toward
 * unlocking; for an owned hero it lights upgrade stars and the upgrade button. Selecting the card
 * toggles the highlight objects, reports the card id to SelectHeroController, and stores the
 * choice in PlayerPrefs only for unlocked heroes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System;
using UnityEngine.Rendering;

public class SelectHeroUI : MonoBehaviour {

    [SerializeField]
    private Text txtName;
    [SerializeField]
    private GameObject selected;
    [SerializeField]
    private GameObject notSelected;
    [SerializeField]
    private GameObject objLock;
    [SerializeField]
    private GameObject objUnLock;

    [SerializeField]
    private Text txtHealth;
    [SerializeField]
    private Text txtDamage;
    [SerializeField]
    private Text txtSpeed;
    [SerializeField]
    private Text txtBoomLength;
    [SerializeField]
    private Text txtAmountBoom;
    [SerializeField]
    private Text txtAmountArlarmBoom;
    [SerializeField]
    private Text txtPercent;
    [SerializeField]
    private Image fillPercent;
    [SerializeField]
    private Text txtLevel;

    [SerializeField]
    private int id;
    /// <summary>
    /// This field hides the inherited Object.name. It stays empty until init copies the Player name
    /// into it, and upgrade passes this field, so init must run before upgrade.
    /// </summary>
    public string name = "";
    [SerializeField]
    private GameObject enableStar;
    [SerializeField]
    private GameObject btnClick;
    [SerializeField]
    private GameObject btnUnlock;
    [SerializeField]
    public GameObject btnUpgrade;
    [SerializeField]
    public SortingGroup sortGroup;

    [SerializeField]
    private GameObject objBuyFast;
    [SerializeField]
    private GameObject objUnlockNormal;

    public bool isUnlock = false;

    public SelectHeroController SHC;
    private Player pl;

    public void unlock(Text txtName) {
        AudioControl.ins.audioMessage();
        SHC.showDialog(txtName.text, id);
        SHC.disableSortGroup();
    }

    public void disableUI() {
        selected.GetComponent<Image>().raycastTarget = true;
        objLock.SetActive(false);
        objUnLock.SetActive(true);
        isUnlock = true;
    }

    public void update_LevelUpgrade(int _index) {
        // Star children are named by integers, and every one whose number is at most _index is
        // turned on. None are turned off, and a child with a non-numeric name makes int.Parse
        // throw.
        foreach (Transform item in enableStar.transform) {
            if (int.Parse(item.name) <= _index) {
                item.gameObject.SetActive(true);
            }
        }
    }

	public void init(){
        pl = new Player();
        pl.name = gameObject.name.Trim(' ');

        pl.init();

        txtName.text = pl.name;
        txtHealth.text = pl.life.ToString();
        txtDamage.text = pl.damage.ToString();
        txtSpeed.text = pl.speed.ToString();
        txtBoomLength.text = pl.boomLength.ToString();
        txtAmountBoom.text = pl.boomCountStart.ToString();
        txtAmountArlarmBoom.text = pl.timeBoomAlive.ToString();
        // Level is counted from 0, so it is shown plus one: level 0 reads as 1.
        txtLevel.text = (pl.level + 1).ToString();

        isUnlock = pl.unLock;
        name = pl.name;


        if (!pl.unLock) {
            objUnlockNormal.SetActive(false);
            objBuyFast.SetActive(true);
            objBuyFast.SetActive(pl.percent < HERODEFINE.AMOUNT_HEROCARD_UNLOCL);
            objUnlockNormal.SetActive(pl.percent >= HERODEFINE.AMOUNT_HEROCARD_UNLOCL);
            txtPercent.text = pl.percent + "/10";
            // The card progress ratio is capped at 1, so the bar is full once the threshold is
            // reached. For example, 4 cards against a threshold of 8 fill half the bar.
            float _percent = (float)pl.percent / HERODEFINE.AMOUNT_HEROCARD_UNLOCL;
            if (_percent > 1) {
                _percent = 1;
            }
            fillPercent.fillAmount = _percent;
            objLock.SetActive(true);
            objUnLock.SetActive(false);
        }
        else {
            foreach (Transform item in enableStar.transform) {
                if (int.Parse(item.name) <= pl.levelUpgrade) {
                    item.gameObject.SetActive(true);
                }
            }
            objLock.SetActive(false);
            objUnLock.SetActive(true);

            // The upgrade button shows only with at least 20 cards and a levelUpgrade of 4 or
            // less; below 20 cards its state is left as it was.
            if(pl.percent >= 20){
                btnUpgrade.SetActive(pl.levelUpgrade <= 4);
            }
        }
	}


    public void onSelected() {        
        selected.SetActive(true);
        notSelected.SetActive(false);
        SHC.id = id;

        if (isUnlock) {
            // This saves the raw GameObject name, not the trimmed one.
            PlayerPrefs.SetString("SELECTED_HERO", gameObject.name);
        }
    }

    public void upgrade() {
        UIController.ins.disableMask();
        UpgradeHeroController.ins.init(name);
        PlayerPrefs.SetString("NAVIGATE_UPGRADE", "HERO");
        PlayerPrefs.SetString("NAVIGATEUI", "UPGRADE");
    }

	public void offSelected(){
        selected.SetActive(false);
        notSelected.SetActive(true);
	}
}
