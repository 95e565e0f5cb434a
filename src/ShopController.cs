/*
 * Drives the shop screen: tabs on the left pick one of seven item tables, selecting an item picks
 * a right-hand detail panel and sets codeShop, and a purchase runs buyShop, then showBuyPopup,
 * then BuyConfirmYes, then BuySuccess or BuySuccess_PowerUp. The selected item's data reaches this
 * class through getInfo and itemBuy, and numBuy holds the chosen quantity, so these must be set
 * before a buy starts. Currency is read and charged through UIController.ins, and purchases are
 * stored through Item and Card objects. A static ins lets UpgradeController reach the power-card
 * table, the upgrade button and the gold dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ShopController : MonoBehaviour {
	/// <summary>
	/// Set in Awake; UpgradeController uses it to refresh power-card counts and the upgrade button
	/// after an upgrade.
	/// </summary>
	public static ShopController ins;

	[SerializeField] public GameObject notEnoughtGoldUpgradeDialog;
	[SerializeField] private List<GameObject> listObjRight;
	[SerializeField] private List<Animator> listAnimator;

	[SerializeField] private List<ItemShop> tableBoom;
	[SerializeField] private List<ItemShop> tableEffect;
	[SerializeField] public List<ItemShop> tableHeroCard;
	[SerializeField] private List<ItemShop> tableBox;
	[SerializeField] private List<ItemShop> tableItemSpecial;
	[SerializeField] public List<ItemShop> tablePowerCard;
	[SerializeField] private List<ItemShop> tablePet;
	public Animator animShop;
	[SerializeField] public Image imgAvatarTotal;
	[SerializeField] private Text nameItem;
	[SerializeField] private Text desItem;
	[SerializeField] private Text amountItem;

	[SerializeField] private Text nameItem_Hero;
	[SerializeField] private Text amountItem_Hero;

	[SerializeField] private Text nameItem_PowerCard;
	[SerializeField] private Text desItem_PowerCard;
	[SerializeField] private Text amountItem_PowerCard;
	[SerializeField] private Text upgrade_PowerCard;
	[SerializeField] private Text type_PowerCard;

	[SerializeField] private Text nameItem_Owner;
	[SerializeField] private Text desItem_Onwer;
	[SerializeField] private Text txtBuyContent;
	[SerializeField] private Text txtNotEnoughtContent;
	[SerializeField] private Text txtAmount;
	[SerializeField] private Text txtPrice;
	[SerializeField] private Text txtTypePrice;
	[SerializeField] private Text txtContentReqLevel;

	[SerializeField] private List<GameObject> listTableRight;
	[SerializeField] public GameObject effectSelected;
	[SerializeField] public GameObject btnBuy;
	[SerializeField] public GameObject btnOpen;
	[SerializeField] public GameObject btnUpgrade;
	[SerializeField] public GameObject btnUnlockHero;
	[SerializeField] public GameObject btnUpgradeHero;

	[SerializeField] private GameObject requiredLevelPopup;
	[SerializeField] private GameObject buyPopup;
	[SerializeField] private GameObject buySuccessPopup;
	[SerializeField] private GameObject notEnoughtPopup;

	[SerializeField] public GameObject openBoxDialog;
	public OpenBoxController OBC;

	public int levelPlayer;
	/// <summary>
	/// Required player level for special items, compared strictly in buyShop.
	/// </summary>
	public int levelItem;
	/// <summary>
	/// Item code used for Item storage in BuySuccess and openBox; power cards are stored by
	/// itemBuy's GameObject name instead.
	/// </summary>
	public string code;
	public string nameItemToBuy;
	public int priceItemToBuy;
	/// <summary>
	/// Expected to be GOLD or DIAMOND; any other value makes showBuyPopup set no icon and
	/// BuyConfirmYes do nothing after closing the popup.
	/// </summary>
	public string typePrice;
	public ItemShop itemBuy;
	/// <summary>
	/// Set by the onSelected methods; it chooses the branch in buyShop, showBuyPopup, BuyConfirmYes
	/// and BuySuccess, and with no matching value buyShop does nothing.
	/// </summary>
	public string codeShop;

	[SerializeField] private Text txtPriceRight;
	[SerializeField] private GameObject imgGOLD;
	[SerializeField] private GameObject imgDIAMOND;

	public UpgradeController UC;
	public UpgradeHeroController UHC;
	[SerializeField] private GameObject upgradeDialog;
	public GoldDiamondController GDC;
	[SerializeField] private GameObject childUPgrade;
	[SerializeField] private Sprite spGold;
	[SerializeField] private Sprite spDiamond;
	[SerializeField] private Image imgBuy;
	[SerializeField] private Image imgIconBuy;
	[SerializeField] private GameObject notAmount;
	[SerializeField] private GameObject haveAmount;
	[SerializeField] private Image imgIconBuyNotAmount;

	public bool isNormal = true;
	static Dictionary<string, int> jc;
	/// <summary>
	/// Purchase quantity: reset to 1 on enable and at each popup, changed only through
	/// NavigateAmount, and multiplied by the unit price for the charge.
	/// </summary>
	[SerializeField]private int numBuy = 1;

	void Awake(){
		ins=this;
	}

	/// <summary>
	/// SAVENAVIGATESHOP picks the opening tab: READYPLAY opens the hero tab and selects the hero at
	/// ReadyPlayController.idSave, HOME opens the first tab, and any other value leaves the panels
	/// as they were.
	/// </summary>
	void OnEnable(){
		animShop.Play("back");
		string navigateFrom = PlayerPrefs.GetString("SAVENAVIGATESHOP");
		if(navigateFrom.Equals("READYPLAY")) {
			Navigate(2);
			tableHeroCard[ReadyPlayController.idSave].selectHeroCard();
			tableHeroCard[ReadyPlayController.idSave].initHero();
		}else if(navigateFrom.Equals("HOME")) {
			Navigate(0);
		}
		numBuy = 1;
	}

	/// <summary>
	/// NAVIGATE_UPGRADE set to SHOP is what UpgradeHeroController.backUpgrade reads to return here
	/// through UIController.openShop. The hero upgrade screen is initialised with the selected
	/// entry's name before the shop hides itself.
	/// </summary>
	public void openUpgrade() {
		PlayerPrefs.SetString("NAVIGATE_UPGRADE","SHOP");
		childUPgrade.SetActive(true);
		UpgradeHeroController.ins.init(itemBuy.name);
		gameObject.SetActive(false);
		PlayerPrefs.SetString("NAVIGATEUI","UPGRADE");
	}

	public void NavigateBuyHero() {
		Navigate(2);
	}

	public void setTextOnwer(string _name, string _des) {
		nameItem_Owner.text = _name;
		desItem_Onwer.text = _des;
	}

	/// <summary>
	/// Stores the selected item's code, display name, unit price, required level and currency;
	/// buyShop, showBuyPopup, BuyConfirmYes, BuySuccess and openBox all read these, so they must
	/// describe the same item as itemBuy.
	/// </summary>
	public void getInfo(string _code,string _nameItem,int _priceToBuy,int _levelItem, string _typePrice) {
		code = _code;
		nameItemToBuy = _nameItem;
		priceItemToBuy = _priceToBuy;
		levelItem = _levelItem;
		typePrice  = _typePrice;
	}

	public void setTextOther(string _name, string _des, int _amount) {
		nameItem.text = _name;
		desItem.text = _des;
		amountItem.text = _amount.ToString();
	}

	public void setTextHero(string _name, int _amount) {
		nameItem_Hero.text = _name;
		amountItem_Hero.text = _amount.ToString();
	}

	public void setTextPowerup(string _name,string _type, string _des, int _amount, string _upgrade) {
		nameItem_PowerCard.text = _name;
		desItem_PowerCard.text = _des;
		amountItem_PowerCard.text = _amount.ToString();
		upgrade_PowerCard.text = _upgrade;
		type_PowerCard.text = _type;
	}

	/// <summary>
	/// A type other than GOLD or DIAMOND updates the number but leaves both currency icons as they
	/// were.
	/// </summary>
	public void setPrice(int _price, string _type) {
		txtPriceRight.text = _price.ToString();
		if(_type.Equals("GOLD")) {
			imgGOLD.SetActive(true);
			imgDIAMOND.SetActive(false);
		}
		else if(_type.Equals("DIAMOND")) {
			imgDIAMOND.SetActive(true);
			imgGOLD.SetActive(false);
		}
	}

	public void back() {
		animShop.Play("run");
	}

	/// <summary>
	/// BACKSHOP decides where closing goes: HOME returns through UIController.backToHome, READYPLAY
	/// reactivates the ready screen, anything else does nothing.
	/// </summary>
	public void backShop() {
		string key = PlayerPrefs.GetString("BACKSHOP");
		if(key.Equals("HOME")) {
			UIController.ins.backToHome(UIController.ins.shop);
		}else if(key.Equals("READYPLAY")) {
			UIController.ins.readyPlay.SetActive(true);
		}
	}

	void disableBtnHero() {
		btnUpgradeHero.SetActive(false);
		btnUnlockHero.SetActive(false);
	}

	/// <summary>
	/// Shows only the panel at index id and lights only its tab animator. Each case selects the
	/// table's first entry, initialises every entry, then initialises the first one again so it
	/// runs last. Every table needs at least one entry or indexing [0] throws; an id outside 0 to 6
	/// hides every panel and sets every tab animator to none.
	/// </summary>
	public void Navigate(int id) {
		for(int i = 0 ; i < listObjRight.Count ; i++) {
			listObjRight[i].SetActive(id == i);
		}
		switch(id)  {
		case 0:
			tableBoom[0].selectBoom();
			foreach(ItemShop child in tableBoom) {
				child.init();
			}
			tableBoom[0].init();
			btnOpen.SetActive(false);
			disableBtnHero();
			break;
		case 1:
			btnOpen.SetActive(false);
			tableEffect[0].selectEffect();
			foreach(ItemShop child in tableEffect) {
				child.init();
			}
			tableEffect[0].init();
			disableBtnHero();
			break;
		// The hero tab leaves btnUnlockHero and btnUpgradeHero as they are instead of hiding them.
		case 2:
			btnOpen.SetActive(false);
			tableHeroCard[0].selectHeroCard();
			foreach(ItemShop child in tableHeroCard) {
				child.initHero();
			}
			tableHeroCard[0].initHero();
			break;
		// The box tab is the only one that does not hide btnOpen.
		case 3:
			tableBox[0].selectBox();
			foreach(ItemShop child in tableBox) {
				child.init();
			}
			tableBox[0].init();
			disableBtnHero();
			break;
		case 4:
			btnOpen.SetActive(false);
			tableItemSpecial[0].selectItemSpecial();
			foreach(ItemShop child in tableItemSpecial) {
				child.init();
			}
			tableItemSpecial[0].init();
			disableBtnHero();
			break;
		case 5:
			btnOpen.SetActive(false);
			tablePowerCard[0].selectItemPowerCard();
			foreach(ItemShop child in tablePowerCard) {
				child.initPowerup();
			}
			tablePowerCard[0].initPowerup();
			// The first power card also gets the selected animation, as onSelectedPowerCard gives
			// the chosen card.
			tablePowerCard[0].GetComponent<Animator>().Play("selected");
			disableBtnHero();
			break;
		case 6:
			btnOpen.SetActive(false);
			tablePet[0].selectPet();
			foreach(ItemShop child in tablePet) {
				child.init();
			}
			tablePet[0].init();
			disableBtnHero();
			break;
		}
		for(int i = 0 ; i < listAnimator.Count ; i++) {
			if(id == i) {
				listAnimator[i].Play("select");
			}else  {
				listAnimator[i].Play("none");
			}
		}
	}
	public void resetAnim() {
		for(int i = 0 ; i < listAnimator.Count ; i++) {
			listAnimator[i].Play("none");
		}
	}
	/// <summary>
	/// Each onSelected method marks only the entry at _id, shows one right-hand panel (0 for boxes
	/// and special items, 1 for heroes, 2 for power cards, 3 for bombs, effects and pets) and sets
	/// codeShop. An _id outside the table leaves every entry deselected.
	/// </summary>
	public void onSelectedBoom(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tableBoom.Count ; i++) {
			if(_id == i) {
				tableBoom[i].onSelected();
			}else {
				tableBoom[i].offSelected();
			}
		}

		activeTableRight(3);
		codeShop = "TYPEBOOM";
	}

	public void onSelectedEffect(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tableEffect.Count ; i++) {
			if(_id == i) {
				tableEffect[i].onSelected();
			}else {
				tableEffect[i].offSelected();
			}
		}

		activeTableRight(3);
		codeShop = "EFFECTBOOM";
	}

	public void onSelectedHeroCard(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tableHeroCard.Count ; i++) {
			if(_id == i) {
				tableHeroCard[i].onSelectedHero();
			}else {
				tableHeroCard[i].offSelected();
			}
		}

		activeTableRight(1);
		codeShop = "HEROCARD";
	}

	public void onSelectedBox(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tableBox.Count ; i++) {
			if(_id == i) {
				tableBox[i].onSelected();
			}else {
				tableBox[i].offSelected();
			}
		}

		activeTableRight(0);
		codeShop = "BOX";
	}

	public void onSelectedItemSpecial(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tableItemSpecial.Count ; i++) {
			if(_id == i) {
				tableItemSpecial[i].onSelected();
			}else {
				tableItemSpecial[i].offSelected();
			}
		}

		activeTableRight(0);
		codeShop = "ITEMSPECIAL";
	}

	/// <summary>
	/// Power cards also switch their own Animator between selected and default.
	/// </summary>
	public void onSelectedPowerCard(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tablePowerCard.Count ; i++) {
			if(_id == i) {
				tablePowerCard[i].onSelectedPowerCard();
				tablePowerCard[i].gameObject.GetComponent<Animator>().Play("selected");
			}else {
				tablePowerCard[i].offSelected();
				tablePowerCard[i].gameObject.GetComponent<Animator>().Play("default");
			}
		}

		activeTableRight(2);
		codeShop = "POWERCARD";
	}

	public void onSelectedPet(int _id) {
		//indicator cursor
		for(int i = 0 ; i < tablePet.Count ; i++) {
			if(_id == i) {
				tablePet[i].onSelected();
			}else {
				tablePet[i].offSelected();
			}
		}

		activeTableRight(3);
		codeShop = "PET";
	}

	/// <summary>
	/// Only listTableRight[id] stays active; an out-of-range id hides them all.
	/// </summary>
	void activeTableRight(int id) {
		for(int i = 0 ; i < listTableRight.Count ; i++) {
			if(i == id) {
				listTableRight[i].SetActive(true);
			}else {
				listTableRight[i].SetActive(false);
			}
		}
	}

	public void callClose(GameObject obj) {
		AudioControl.ins.audioSelected();
		obj.SetActive(false);
	}

	/// <summary>
	/// Only special items are gated: the hero named by SELECTED_HERO must have a level strictly
	/// above levelItem. With levelItem 5, a level 5 hero gets the required-level popup and a level
	/// 6 hero the buy popup.
	/// </summary>
	public void buyShop() {
		switch(codeShop) {
		case "ITEMSPECIAL":
			Player pl = new Player();
			pl.name = PlayerPrefs.GetString("SELECTED_HERO");
			pl.init();
			if(pl.level > levelItem) {
				showBuyPopup();
			}else {
				requiredLevelPopup.SetActive(true);
				txtContentReqLevel.text = "Required level > " + levelItem;
			}
			break;
		case "TYPEBOOM":
			showBuyPopup();
			break;
		case "BOX":
			showBuyPopup();
			break;
		case "EFFECTBOOM":
			showBuyPopup();
			break;
		case "HEROCARD":
			showBuyPopup();
			break;
		case "POWERCARD":
			showBuyPopup();
			break;
		case "PET":
			showBuyPopup();
			break;
		}
	}

	/// <summary>
	/// Bombs and effects use the quantity-free layout with the price inside the sentence; every
	/// other type uses the quantity layout, starting at amount 1 with the price equal to the unit
	/// price. imgBuy takes itemBuy.Owner, so itemBuy must be set.
	/// </summary>
	void showBuyPopup() {
		buyPopup.SetActive(true);
		// Each popup starts at a quantity of 1, whatever an earlier popup was left at.
		numBuy = 1;
		if(codeShop.Equals("TYPEBOOM") || codeShop.Equals("EFFECTBOOM")) {
			notAmount.SetActive(true);
			haveAmount.SetActive(false);
			txtBuyContent.text = "Do you want to buy this item with price " + priceItemToBuy + "        ?";
			if(typePrice.Equals("DIAMOND")) {
				imgIconBuyNotAmount.sprite = spDiamond;
			}else if(typePrice.Equals("GOLD")) {
				imgIconBuyNotAmount.sprite = spGold;
			}
		}else {
			notAmount.SetActive(false);
			haveAmount.SetActive(true);
			if(typePrice.Equals("DIAMOND")) {
				txtTypePrice.text = "Diamond :";
				imgIconBuy.sprite = spDiamond;
			}else if(typePrice.Equals("GOLD")) {
				txtTypePrice.text = "Gold :";
				imgIconBuy.sprite = spGold;
			}
			txtAmount.text = "1";
			txtPrice.text = (numBuy * priceItemToBuy).ToString();
		}
		imgBuy.sprite = itemBuy.Owner;
	}

	/// <summary>
	/// The charge is numBuy times the unit price, e.g. 3 at 200 is 600; a balance of exactly 600 is
	/// enough, and it is deducted by passing -600 to setDiamond or setGold. Power cards are stored
	/// as Card data through BuySuccess_PowerUp, all others as Item data through BuySuccess.
	/// </summary>
	public void BuyConfirmYes() {
		buyPopup.SetActive(false);
		if(typePrice.Equals("DIAMOND")) {
			if(UIController.ins.getCurentDiamond() >= (numBuy * priceItemToBuy)) {
				UIController.ins.setDiamond(-(numBuy * priceItemToBuy));
				buySuccessPopup.SetActive(true);
				if(codeShop.Equals("POWERCARD")) {
					BuySuccess_PowerUp();
				}else {
					BuySuccess();
				}
			}else {
				AudioControl.ins.audioFailed();
				notEnoughtPopup.SetActive(true);
				txtNotEnoughtContent.text = "You not enought Diamond to buy this item. Do you want to go shop to buy Diamond ?";
			}
		}else if(typePrice.Equals("GOLD")) {
			if(UIController.ins.getCurrentGold() >= (numBuy * priceItemToBuy)) {
				UIController.ins.setGold(-(numBuy * priceItemToBuy));
				buySuccessPopup.SetActive(true);
				if(codeShop.Equals("POWERCARD")) {
					BuySuccess_PowerUp();
				}else {
					BuySuccess();
				}
			}else {
				AudioControl.ins.audioFailed();
				notEnoughtPopup.SetActive(true);
				txtNotEnoughtContent.text = "You not enought Gold to buy this item. Do you want to go shop to buy Gold ?";
			}
		}
	}

	/// <summary>
	/// Adds numBuy to the stored Item with the selected code, marks the shop entry as owned, and
	/// raises DAY_BUY_ITEM_IN_SHOP once per purchase whatever the quantity.
	/// </summary>
	void BuySuccess() {
		AudioControl.ins.audiobuySuucess();
		PlayerPrefs.SetInt("DAY_BUY_ITEM_IN_SHOP", PlayerPrefs.GetInt("DAY_BUY_ITEM_IN_SHOP")+1);
		Item item = new Item();
		item.code = code;
		item.init();
		item.addAmount(numBuy);
		itemBuy.change_OFF_TO_ON();
		switch(codeShop) {
		case "HEROCARD":
			itemBuy.update_Amount(item.amount);
			// Hero cards also raise the hero's percent, the card count
			// UpgradeHeroController.Upgrade needs to reach 20; the hero is looked up by the entry
			// name with spaces trimmed.
			Player pl = new Player();
			pl.name = itemBuy.name.Trim(' ');
			pl.init();
			pl.addPercent(numBuy);
			amountItem_Hero.text = item.amount.ToString();
			UIController.ins.addCollectCardHero(numBuy);
			break;
		case "ITEMSPECIAL":
			itemBuy.update_Amount(item.amount);
			// COLLECT_SKILL rises by one per purchase, while addItemSupport gets the full
			// quantity.
			PlayerPrefs.SetInt("COLLECT_SKILL", PlayerPrefs.GetInt("COLLECT_SKILL") + 1);
			amountItem_PowerCard.text = item.amount.ToString();
			amountItem.text = item.amount.ToString();
			UIController.ins.addItemSupport(numBuy);
			break;
		case "TYPEBOOM":
			itemBuy.showOwned();
			amountItem.text = item.amount.ToString();
			// Bombs, effects and pets add 1 to their collection counters regardless of numBuy.
			UIController.ins.addTypeBoom(1);
			break;
		case "EFFECTBOOM":
			itemBuy.showOwned();
			amountItem.text = item.amount.ToString();
			UIController.ins.addEFFECTBoom(1);
			break;
		case "BOX":
			itemBuy.update_Amount(item.amount);
			// btnOpen appears once at least one box is held, the same rule openBox uses.
			if(item.amount > 0) {
				btnOpen.SetActive(true);
			}
			amountItem.text = item.amount.ToString();
			break;
		case "PET":
			itemBuy.showOwned();
			UIController.ins.addCollectPET(1,nameItemToBuy);
			break;
		}
	}

	/// <summary>
	/// Power cards are keyed by the entry's GameObject name, not by code. After numBuy is added and
	/// saved, btnUpgrade shows once the quantity reaches CARDDEFINE.NUM_UPGRADE, the number
	/// UpgradeController.confirmYes consumes.
	/// </summary>
	void BuySuccess_PowerUp() {
		AudioControl.ins.audiobuySuucess();
		Card card = new Card();
		card.code = itemBuy.gameObject.name;
		card.init();
		card.addQuantity(numBuy);
		amountItem_PowerCard.text = card.quantity.ToString();
		card.saveData();
		itemBuy.change_OFF_TO_ON();
		itemBuy.update_Amount(card.quantity);
		UIController.ins.addCollectPower(numBuy);
		btnUpgrade.SetActive(card.getQuantity() >= CARDDEFINE.NUM_UPGRADE);
	}

	public void upgradePowerUp() {
		// itemBuy must be handed over before the dialog is activated, because
		// UpgradeController.OnEnable reads it to build the upgrade preview.
		UC.itemBuy = itemBuy;
		upgradeDialog.SetActive(true);
	}

	/// <summary>
	/// Uses one box: the stored amount drops by 1 and is saved, and btnOpen stays visible only
	/// while at least one remains. The box type is passed to OBC by the entry name.
	/// </summary>
	public void openBox() {
		OBC.typeBox = itemBuy.name;
		openBoxDialog.SetActive(true);
		Item item = new Item();
		item.code = code;
		item.init();
		item.amount -= 1;
		amountItem.text = item.amount.ToString();
		item.saveData();
		itemBuy.update_Amount(item.amount);
		btnOpen.SetActive(item.amount >= 1);
	}

	public void notEnought() {
		GDC.selectGOLD();
	}

	public void notEnoughtDiamond() {
		GDC.selectDIAMOND();
	}

	public void upgradeHERO() {
		UHC.init(itemBuy.name);
	}

	/// <summary>
	/// Steps numBuy by _val; a step down from 1 gives 0, which is raised back to 1, so with steps
	/// of +1 and -1 the quantity stays at least 1. For example 3 plus 1 at a unit price of 200
	/// shows 4 and 800.
	/// </summary>
	public void NavigateAmount(int _val) {
		if(numBuy >= 1) {
			numBuy += _val;
			if(numBuy == 0) {
				numBuy = 1;
			}
		}
		Navigate_Amount(numBuy);
	}

	/// <summary>
	/// The shown amount comes from the argument and the price from numBuy; NavigateAmount passes
	/// numBuy, so both agree.
	/// </summary>
	void Navigate_Amount(int amount) {
		txtAmount.text = amount.ToString();
		txtPrice.text = (numBuy * priceItemToBuy).ToString();
	}

	public void reset() {
		numBuy = 1;
	}
}
