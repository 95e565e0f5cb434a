/*
 * Runs the hero selection screen: it highlights heroes, scrolls the list, and unlocks locked
 * heroes for gold. OnEnable restores the saved choice by looking up the trimmed SELECTED_HERO name
 * in indexHero and posHero. Picking a locked entry calls unlockHero, which stores nameHero and
 * _price for confirmUnlockFast. showDialog stores nameHero and id, which both confirm methods use.
 * So a dialog method must run before its confirm method. While a dialog is open, the hero sorting
 * groups move off the "UI" layer, and enableSortGroup moves them back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectHeroController : MonoBehaviour {
	public static SelectHeroController ins;

	[SerializeField]
	private RectTransform rectTrans;

	/// <summary>
	/// One entry per hero, in the same order as the values in indexHero, because onSelected and
	/// confirmUnlock index this list directly.
	/// </summary>
	[SerializeField]
	private List<SelectHeroUI> listHero;

	[SerializeField]
	private GameObject unlockDialog;

	[SerializeField]
	private GameObject unlockSuccess;
	[SerializeField]
	private Image imgCard;
	[SerializeField]
	private GameObject notEnoughtGold;

	/// <summary>
	/// Shared by unlockHero, showDialog and both confirm methods; the last dialog opened decides
	/// which hero a confirm acts on.
	/// </summary>
	public string nameHero = string.Empty;
	public int id;

	[SerializeField]
	private Image imgLock;
	[SerializeField]
	private Image imgUnlock;
	[SerializeField]
	private Text txtCard;
	[SerializeField]
	private Text txtGold;

	private string sourcePath = "Reward/Hero/";

	/// <summary>
	/// Horizontal scroll offset per hero name; keys must match the saved SELECTED_HERO after Trim.
	/// </summary>
	Dictionary<string,int> posHero = new Dictionary<string, int>(){
		{"ROCKY",0},
		{"LADY MOON",-230},
		{"RED FAIRY",-460},
		{"TSUMUGAI",-690},
		{"SUPERHEROU",-920},
		{"SPAIDEY",-1150},
		{"BATMOON",-1380},
		{"ROBBINHUC",-1610},
		{"MANCAP",-1610},
		{"SONKUNKAI",-1490}
	};

	/// <summary>
	/// Maps a saved hero name to its slot in listHero; OnEnable throws KeyNotFoundException for any
	/// name not listed here, including an empty one.
	/// </summary>
	Dictionary<string,int> indexHero = new Dictionary<string, int>(){
		{"ROCKY",0},
		{"LADY MOON",1},
		{"RED FAIRY",2},
		{"TSUMUGAI",3},
		{"SUPERHEROU",4},
		{"SPAIDEY",5},
		{"BATMOON",6},
		{"ROBBINHUC",7},
		{"MANCAP",8},
		{"SONKUNKAI",9}
	};

	void Awake()
	{
		ins = this;
	}

	void OnEnable()
	{
		for (int i = 0; i < listHero.Count; i++) {
			
			listHero[i].init ();
			listHero [i].sortGroup.sortingLayerName = "UI";
		}

		// Example: SELECTED_HERO "LADY MOON " trims to "LADY MOON", so slot 1 is highlighted and
		// the list is placed at x = -230.
		listHero[indexHero[PlayerPrefs.GetString("SELECTED_HERO").Trim()]].onSelected ();

		rectTrans.localPosition = new Vector2 (posHero[PlayerPrefs.GetString("SELECTED_HERO").Trim()],rectTrans.localPosition.y);
	}

	public void unlockHero(string _name){
		AudioControl.ins.audioMessage ();
		nameHero = _name;

		disableSortGroup ();

		unlockHeroDialog.SetActive (true);
		imgHeroUnlock.sprite = Resources.Load<Sprite> (sourcePath + _name.Trim());

		// Cached for confirmUnlockFast, which charges AMOUNT_HEROCARD_UNLOCL times this value; the
		// dialog text shows that same product.
		_price = PRICEDEFINE.priceCard [_name.Trim ()];
		txtPriceCard.text = (HERODEFINE.AMOUNT_HEROCARD_UNLOCL * _price).ToString ();

		disableSortGroup ();
	}

	public void back(){
		// Only "HOME" and "READYPLAY" are handled; any other value makes back do nothing.
		string navigate = PlayerPrefs.GetString ("NAVIGATE_SELECTHERO");
		if (navigate.Equals ("HOME")) {
			UIController.ins.backToHome (UIController.ins.selectHero);
		}
		if (navigate.Equals ("READYPLAY")) {
			UIController.ins.readyPlay.SetActive (true);
			ReadyPlayController.ins.refresh ();

			ReadyPlayController.ins.UpdateCardHave ();
		}
	}

	public void onSelected(int index){
		for (int i = 0; i < listHero.Count; i++) {
			if (i == index) {
				listHero [i].onSelected ();

				// Selecting a locked hero highlights it and also opens the unlock dialog straight
				// away.
				if (!listHero [i].isUnlock) {
					unlockHero (listHero [i].name);
				}
			} else {
				listHero [i].offSelected ();
			}
		}
	}

	public void showDialog(string _val,int _id){
		unlockDialog.SetActive (true);
		unlockDialog.transform.Find ("bg").GetComponent<Animator> ().Play ("dialog_open");
		nameHero = _val.ToString();
		id = _id;

		imgLock.sprite = Resources.Load<Sprite> (sourcePath+nameHero);
		imgUnlock.sprite = imgLock.sprite;
		imgCard.sprite = imgLock.sprite;

		txtGold.text = UIController.ins.getCurrentGold ().ToString ();

		// A throwaway Player, loaded only to read the saved percent that is shown as the card
		// count.
		Player p = new Player ();
		p.name = nameHero;
		p.init ();

		txtCard.text = p.percent.ToString ();

	}

	public void confirmUnlockFast(){
		// As with confirmUnlock, exactly the price is enough.
		if (UIController.ins.getCurrentGold () >= HERODEFINE.AMOUNT_HEROCARD_UNLOCL * _price) {
			// Increments a persisted purchase counter on every successful fast unlock.
			PlayerPrefs.SetInt ("DAY_BUY_ITEM_IN_SHOP", PlayerPrefs.GetInt ("DAY_BUY_ITEM_IN_SHOP") + 1);

			UIController.ins.setGold (-HERODEFINE.AMOUNT_HEROCARD_UNLOCL * _price);

			listHero [id].disableUI ();

			// Saves the hero as unlocked at upgrade level 0; the info panel then swaps its Buy
			// button for Upgrade.
			pl = new Player ();
			pl.name = nameHero.Trim ();
			pl.init ();

			pl.unLock = true;
			pl.levelUpgrade = 0;

			pl.saveData ();

			unlockSuccess.SetActive (true);

			IC.btnBuy.SetActive (false);
			IC.btnUpgrade.SetActive (true);

			UIController.ins.writeGA (nameHero, 1);
			UIController.ins.addHero (1, nameHero);

			AudioControl.ins.audiobuySuucess ();

		} else {
			AudioControl.ins.audioFailed ();
			notEnoughtGold.SetActive (true);
		}


	}

	public void confirmUnlock(){
		// Exactly 2000 gold is enough here.
		if (UIController.ins.getCurrentGold () >= 2000) {
			UIController.ins.setGold (-2000);

			
			listHero [id].disableUI ();

			pl = new Player ();
			pl.name = nameHero;
			pl.init ();

			pl.unLock = true;
			pl.levelUpgrade = 0;

			// Deducts the unlock cards from both the hero's percent and the matching "CARD_" +
			// name HEROCARD item.
			pl.addPercent (-HERODEFINE.AMOUNT_HEROCARD_UNLOCL);

			Item item = new Item ();
			item.type = "HEROCARD";
			item.code = "CARD_" + nameHero;
			item.init ();
			item.addAmount (-HERODEFINE.AMOUNT_HEROCARD_UNLOCL);

			// The upgrade button appears only if at least 20 remain after the deduction, e.g. 25
			// before a 5-card cost leaves 20.
			if(pl.percent>=20){
				listHero[id].btnUpgrade.SetActive(true);
			}

			listHero[id].update_LevelUpgrade(1);
			
			UIController.ins.writeGA (nameHero, 1);
			UIController.ins.addHero (1, nameHero);

			unlockSuccess.SetActive (true);

		} else {
			notEnoughtGold.SetActive (true);
		}

	}

	/// <summary>
	/// Moves every hero's sorting group to "Default", taking it off the "UI" layer that OnEnable
	/// assigns.
	/// </summary>
	public void disableSortGroup(){
		for(int i=0;i<listHero.Count;i++){
			listHero[i].sortGroup.sortingLayerName = "Default";
		}
	}

	public void enableSortGroup(){
		for(int i=0;i<listHero.Count;i++){
			listHero[i].sortGroup.sortingLayerName = "UI";
		}
	}


	[SerializeField]
	private GameObject unlockHeroDialog;

	[SerializeField]
	private Image imgHeroUnlock;
	[SerializeField]
	private Text txtPriceCard;

	[SerializeField]
	private InfomationController IC;

	Player pl;

	/// <summary>
	/// Set only by unlockHero; confirmUnlockFast reads whatever value the last unlockHero call
	/// left.
	/// </summary>
	int _price;

	[SerializeField]
	private GameObject objChild;
	[SerializeField]
	private GameObject objInfo;
	[SerializeField]
	private GameObject objMask;

	/// <summary>
	/// Swaps the child view for the info view and hides the mask, then loads the info panel for the
	/// hero name shown in txtName.
	/// </summary>
	public void openShowInfo(Text txtName){
		AudioControl.ins.audioMouseClick ();

		objChild.SetActive (false);
		objInfo.SetActive (true);
		objMask.SetActive (false);

		IC.init(txtName.text);
	}
}
