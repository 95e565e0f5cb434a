/*
 * Shows and performs the upgrade of a power card to its next rarity. OnEnable builds the from and
 * to preview from itemBuy, which ShopController.upgradePowerUp sets before activating the dialog.
 * confirmYes charges 1500 gold, removes CARDDEFINE.NUM_UPGRADE cards from the current card and
 * adds one card of the next rarity.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradeController : MonoBehaviour {
	[SerializeField] private Sprite[] typeBgs;
	[SerializeField] private UpgradeUI[] upgradeUI;
	[SerializeField] private GameObject upgradeSuccessDialog;
	public ItemShop itemBuy;
	[SerializeField] private Text txtTypeFrom;
	[SerializeField] private Text txtTypeTo;
	string typeNext = string.Empty;
	string itemNext = string.Empty;
	/// <summary>
	/// Resources folder prefix; card sprites are loaded under it by the full card name.
	/// </summary>
	string source = "Reward/PowerUp/";

	void OnEnable() {
		// The last part of the name is the rarity and the rest its base, regrouped as base head,
		// base rest, rarity: A_B_C_COMMON becomes A_B_C_RATE.
		string[] arrStr = itemBuy.gameObject.name.Split('_');
		// The name needs at least one underscore; with none, Length - 2 is negative and the Join
		// throws.
		arrStr = new[] { string.Join("_", arrStr, 0, arrStr.Length - 2), arrStr[arrStr.Length - 2], arrStr[arrStr.Length - 1] };
		// Only COMMON and RATE have a next rarity; for any other value typeNext and the colours
		// keep what an earlier enable set, with empty text the first time.
		if(arrStr[2].Equals("COMMON")) {
			typeNext = "RATE";
			//from
			txtTypeFrom.color = new Color32(30,255,0,255);
			txtTypeTo.color = new Color32(0,171,255,255);
		}
		if(arrStr[2].Equals("RATE")) {
			typeNext = "MYTHICAL";
			//from
			txtTypeFrom.color = new Color32(0, 171, 255, 255);
			txtTypeTo.color = new Color32(255,13,218,255);
		}
		itemNext = arrStr[0]+"_"+arrStr[1]+"_"+typeNext;
		upgradeUI[0].getImg(Resources.Load<Sprite>(source+itemBuy.gameObject.name), getSprites(arrStr[2]));
		upgradeUI[1].getImg(Resources.Load<Sprite>(source+itemNext), getSprites(typeNext));
		txtTypeFrom.text = arrStr[2]+"";
		txtTypeTo.text = typeNext+"";
	}

	public void confirmYes() {
		// As in the shop's buys, exactly 1500 gold is enough.
		if(UIController.ins.getCurrentGold() >= 1500) {
			// Relies on itemNext from OnEnable. The next-rarity entry in ShopController's
			// power-card table is found by name to refresh its count, and btnUpgrade hides once
			// the remaining cards fall below NUM_UPGRADE.
			UIController.ins.setGold(-1500);
			upgradeSuccessDialog.SetActive(true);
			AudioControl.ins.audioUpgradeSuccess();
			Card card = new Card();
			card.code = itemBuy.gameObject.name;
			card.init();
			card.quantity -= CARDDEFINE.NUM_UPGRADE;
			card.saveData();
			itemBuy.update_Amount(card.quantity);
			Card itemCard = new Card();
			itemCard.code = itemNext;
			itemCard.init();
			itemCard.quantity += 1;
			itemCard.saveData();
			foreach(ItemShop child in	ShopController.ins.tablePowerCard) {
				if(child.name.Equals(itemNext)) {
					child.update_Amount(itemCard.quantity);
					break;
				}
			}
			ShopController.ins.btnUpgrade.SetActive(card.quantity >= CARDDEFINE.NUM_UPGRADE);
		}else{
			AudioControl.ins.audioFailed();
			ShopController.ins.notEnoughtGoldUpgradeDialog.SetActive(true);
		}	
	}

	/// <summary>
	/// Maps a rarity to its background in typeBgs order; unknown codes, including an empty
	/// typeNext, return null.
	/// </summary>
	Sprite getSprites(string code) {
		switch(code) {
		case "COMMON":
			return typeBgs[0];
		case "RATE":
			return typeBgs[1];
		case "MYTHICAL":
			return typeBgs[2];
		}
		return null;
	}
}
