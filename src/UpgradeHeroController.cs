/*
 * Runs the hero upgrade screen: init loads a hero by name into pl and fills in its stats and card
 * progress, Upgrade spends 2000 gold and 20 cards to raise its upgrade level, and confirmBuyFast
 * buys the missing cards for gold. Upgrade must take its not-enough-cards branch before
 * confirmBuyFast, because that branch computes requiredCard and requiredGold. Dialogs shown here
 * move the hero models' sorting group to the Default layer, and enableSort puts it back on UI.
 * backUpgrade returns to whichever screen NAVIGATE_UPGRADE names.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
public class UpgradeHeroController : MonoBehaviour {
	[SerializeField] private Transform listShowPlayer;


	[SerializeField] private SortingGroup sortGroup;
	[SerializeField] private Text txtName;
	[SerializeField] private Text txtLevel;
	[SerializeField] private Text txtNumberHave;
	[SerializeField] private Text txtLevelUpgrade;
	[SerializeField] private Text txtLife;
	[SerializeField] private Text txtRange;
	[SerializeField] private Text txtQuantity;
	[SerializeField] private Text txtSpeed;
	[SerializeField] private Text txtTime;

	[SerializeField] private Text txtIns_Life;
	[SerializeField] private Text txtIns_Range;
	[SerializeField] private Text txtIns_Quantity;
	[SerializeField] private Text txtIns_speed;
	[SerializeField] private Text txtIns_Time;

	[SerializeField] private GameObject upgradeSuccess;
	[SerializeField] private GameObject notEnoughtGold;
	[SerializeField] private GameObject notEnoughtCard;
	[SerializeField] private ParticleSystem partical;
	/// <summary>
	/// Set in Awake; ShopController.openUpgrade calls init through it.
	/// </summary>
	public static UpgradeHeroController ins;
	Player pl;
	int levelFrom;
	int levelTo;

	[SerializeField] private GameObject objUpgrade;
	[SerializeField] private GameObject objUpgradeMax;


	[SerializeField] private Image sliderCard;
	[SerializeField] private Image imgAvatarReuired;
	[SerializeField] private Text txtQuantitySlider;
	[SerializeField] private Text txtRequiredCard;
	[SerializeField] private Text txtRequiredGold;
	[SerializeField] private GameObject requiredCardDialog;
	[SerializeField] private GameObject buySuccessDialog;

	int requiredCard;
	int requiredGold;
	public string nameHero = string.Empty;
	void Awake() {
		ins = this;
	}

	/// <summary>
	/// The stored level is shown plus one, and percent is the hero's card count toward the next
	/// upgrade out of 20; the bar is clamped, so 10 cards fill half and 25 fill it fully.
	/// </summary>
	public void init(string _code) {
		pl = new Player();
		pl.name = _code;
		nameHero = _code;
		pl.init();
		txtName.text = pl.name+"";
		txtLevel.text = (pl.level + 1)+"";
		txtNumberHave.text = pl.percent+"";
		txtLevelUpgrade.text = pl.levelUpgrade+"/5";
		txtLife.text = pl.life+"";
		txtRange.text = pl.boomLength+"";
		txtQuantity.text = pl.boomCountStart+"";
		txtSpeed.text = pl.speed+"";
		txtTime.text = pl.timeBoomAlive+"";
		levelFrom = pl.levelUpgrade;
		levelTo = levelFrom + 1;
		txtQuantitySlider.text = pl.percent+"/20";
		sliderCard.fillAmount = pl.percent/20f >= 1 ? 1 : pl.percent/20f;
		// The bonus labels follow the next upgrade level: speed while it is 3 or less, time above
		// 3, range and quantity only at 5.
		if(levelTo <= 3) {
			txtIns_speed.text = "(+ 15)";
		}
		if(levelTo > 3) {
			txtIns_Time.text = "(- 0.25 s)";
		}
		if(levelTo == 5) {
			txtIns_Range.text = "(+ 1)";
			txtIns_Quantity.text = "(+ 1)";
		}
		// Five upgrades is the cap.
		objUpgrade.SetActive(pl.levelUpgrade < 5);
		objUpgradeMax.SetActive(pl.levelUpgrade >= 5);
		// Only the child model named exactly as the hero stays visible.
		foreach(Transform child in listShowPlayer) {
			child.gameObject.SetActive(child.name.Equals(nameHero+""));
		}
	}

	/// <summary>
	/// Gold is checked first, so a player short of both gold and cards sees the gold dialog. With
	/// at least 2000 gold and 20 cards, 20 are taken from both the hero's percent and its CARD_
	/// item, then init reloads the hero to refresh the labels.
	/// </summary>
	public void Upgrade() {
		if(UIController.ins.getCurrentGold() >= 2000) {
			if(pl.percent >= 20) {
				partical.enableEmission = true;
				UIController.ins.setGold(-2000);
				pl.levelUpgrade += 1;
				pl.speed += 15;
				pl.addPercent(-20);
				Item item = new Item();
				item.type = "HEROCARD";
				item.code = "CARD_"+nameHero;
				item.init();
				item.addAmount(-20);
				init(nameHero);
				// The string must match returnPartical's name; emission stops one second later.
				Invoke("returnPartical",1f);
				AudioControl.ins.audioUpgradeSuccess();
			}else {
				disableSort();
				requiredCardDialog.SetActive(true);
				imgAvatarReuired.sprite = Resources.Load<Sprite>("Reward/Hero/"+pl.name);
				// Missing cards are priced per card from PRICEDEFINE.priceCard, keyed by the hero
				// name trimmed of spaces: 14 held means 6 needed, and at 100 each that is 600
				// gold.
				requiredCard = 20 - pl.percent;
				requiredGold = (20 - pl.percent) * PRICEDEFINE.priceCard[pl.name.Trim(' ')];
				txtRequiredCard.text = requiredCard.ToString();
				txtRequiredGold.text = requiredGold.ToString();
			}
		}else {
			AudioControl.ins.audioFailed();
			disableSort();
			notEnoughtGold.SetActive(true);
		}
	}

	void returnPartical() {
		partical.enableEmission = false;
	}

	public void enableSort() {
		sortGroup.sortingLayerName = "UI";
	}

	void disableSort() {
		sortGroup.sortingLayerName = "Default";
	}

	/// <summary>
	/// SHOP reopens the shop, READY the ready screen, HERO the hero screen; any other value does
	/// nothing.
	/// </summary>
	public void backUpgrade() {
		string _key = PlayerPrefs.GetString("NAVIGATE_UPGRADE");
		if(_key.Equals("SHOP")) {
			UIController.ins.openShop();
		}else if(_key.Equals("READY")) {
			UIController.ins.readyPlay.SetActive(true);
		}else if(_key.Equals("HERO")) {
			UIController.ins.openHero();
		}
	}

	public void confirmBuyFast() {
		// As in Upgrade, exactly the required gold is enough.
		if(UIController.ins.getCurrentGold() >= requiredGold) {
			requiredCardDialog.SetActive(false);
			UIController.ins.setGold(-requiredGold);
			// After the bought count is added to percent, a fresh Player is loaded by name so the
			// slider and labels show the new total.
			pl.addPercent(requiredCard);
			// The bought cards go to the HEROCARD item too, from which Upgrade takes them.
			Item item = new Item();
			item.type = "HEROCARD";
			item.code = "CARD_"+nameHero;
			item.init();
			item.addAmount(requiredCard);
			pl = new Player();
			pl.name = nameHero+"";
			pl.init();
			txtNumberHave.text = pl.percent+"";
			sliderCard.fillAmount = pl.percent/20f >= 1 ? 1 : pl.percent/20f;
			txtQuantitySlider.text = pl.percent+"/20";
			buySuccessDialog.SetActive(true);
			UIController.ins.addCollectCardHero(requiredCard);
			requiredCard = 0;
			AudioControl.ins.audiobuySuucess();
		}else {
			AudioControl.ins.audioFailed();
			disableSort();
			notEnoughtGold.SetActive(true);
			AudioControl.ins.audioFailed();
		}
	}
}
