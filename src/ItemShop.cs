/*
 * One entry in the shop grid; when picked, it pushes its details into the shared ShopController.
 * The select methods only forward the id to the controller. onSelected, onSelectedPowerCard and
 * onSelectedHero build the record here instead: init reads an Item by object name, initPowerup
 * reads a Card by the name field, and initHero reads an Item and a Player. Each of these registers
 * this entry as shopController.itemBuy and decides which of the buy, open, upgrade and unlock
 * buttons show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemShop : MonoBehaviour {

    [SerializeField]
    private Sprite notOwner;
    /// <summary>
    /// Used as the button sprite by change_OFF_TO_ON, and copied to shopController.imgAvatarTotal
    /// whenever this entry is picked.
    /// </summary>
    [SerializeField]
    public Sprite Owner;
    [SerializeField]
    private GameObject selected;
    [SerializeField]
    private ShopController shopController;
    [SerializeField]
    private Button btnClick;
    [SerializeField]
    private int price;
    [SerializeField]
    private string typePrice;
    [SerializeField]
    private Text txtAmountBox;
    [SerializeField]
    private GameObject owned;
    [SerializeField]
    private bool isShowUpgradePowerUp;

    public int id;
    public string type;
    public Animator animator;
    /// <summary>
    /// This field hides the inherited object name. initPowerup and initHero read this serialized
    /// value, while init and initHero build the Item code from gameObject.name.
    /// </summary>
    public string name;
    [SerializeField]
    public bool isShowAmount = false;

    void OnEnable()
    {
        animator = this.GetComponent<Animator>();
    }

    public void onSelected()
    {
        init();
        this.selected.SetActive(true);
        AudioControl.ins.audioSelected();
    }

    public void onSelected2()
    {
        this.selected.SetActive(true);
    }

    public void onSelectedPowerCard()
    {
        initPowerup();
        AudioControl.ins.audioSelected();
    }

    public void onSelectedHero()
    {
        initHero();
        this.selected.SetActive(true);
        AudioControl.ins.audioSelected();
    }

    public void offSelected()
    {
        this.selected.SetActive(false);
    }

    public void selectBoom()
    {
        shopController.onSelectedBoom(id);

    }

    public void selectEffect()
    {
        shopController.onSelectedEffect(id);
    }

    public void selectHeroCard()
    {
        shopController.onSelectedHeroCard(id);
    }

    public void selectBox()
    {
        shopController.onSelectedBox(id);
    }

    public void selectItemSpecial()
    {
        shopController.onSelectedItemSpecial(id);
    }

    public void selectItemPowerCard()
    {
        shopController.onSelectedPowerCard(id);
        AudioControl.ins.audioSelected();
    }

    public void selectPet()
    {
        shopController.onSelectedPet(id);
        AudioControl.ins.audioSelected();
    }

    public void update_Amount(int _amount)
    {
        // An amount of zero or less hides the badge and leaves its old text in place.
        if (_amount > 0)
        {
            txtAmountBox.text = _amount.ToString();
        }
        txtAmountBox.gameObject.SetActive(_amount > 0);
    }

    public void showOwned()
    {
        owned.SetActive(true);
        ShopController.ins.btnBuy.SetActive(false);
    }

    public void change_OFF_TO_ON()
    {
        this.btnClick.image.sprite = this.Owner;
    }

    private void change_ON_TO_OFF()
    {
        this.btnClick.image.sprite = this.notOwner;
    }

    public void init()
    {

        shopController.btnUpgrade.SetActive(false);
        Item item = new Item();
        item.code = this.gameObject.name;
        item.type = type;
        item.init();

        shopController.itemBuy = this;
        shopController.getInfo(item.code, item.getName().ToString(), price, item.level, typePrice);
        shopController.setPrice(price, typePrice);
        shopController.imgAvatarTotal.sprite = this.Owner;

        if (!isShowAmount)
        {
            shopController.setTextOnwer(item.getName(), item.getDes());
        }
        else
        {
            shopController.setTextOther(item.getName(), item.getDes(), item.getAmount());
        }
           

        // Example: a non-stackable item with amount 1 shows as owned and hides buy. A stackable
        // item with amount 3 keeps buy visible and shows a badge of 3.
        if (item.amount >= 1)
        {
            if(!isShowAmount)
                showOwned();
            else
                ShopController.ins.btnBuy.SetActive(true);
        }
        else
        {
            if(!isShowAmount)
                owned.SetActive(false);
            ShopController.ins.btnBuy.SetActive(true);
        }

        // Only boxes use the open button, which shows while at least one box is owned.
        if (type.Equals("BOX"))
        {
            shopController.btnOpen.SetActive(item.amount > 0);
        }  

        if(isShowAmount)
            update_Amount(item.amount);
    }

    public void initPowerup()
    {

        Card card = new Card();
        card.code = this.name;
        card.init();

        shopController.itemBuy = this;
        shopController.levelItem = 1;
        shopController.getInfo(card.code, card.getName(), price, 1, typePrice);
        shopController.setTextPowerup(card.getName(), card.getType(), card.getUseFor(), card.getQuantity(), card.getUpgrade());
        shopController.setPrice(price, typePrice);

        shopController.imgAvatarTotal.sprite = this.Owner;
        ShopController.ins.btnBuy.SetActive(true);


        shopController.btnUpgrade.SetActive(isShowUpgradePowerUp);

        // The upgrade button is first set by the flag. When the flag is on, it is narrowed to
        // cards whose quantity has reached CARDDEFINE.NUM_UPGRADE.
        if (isShowUpgradePowerUp)
        {
            shopController.btnUpgrade.SetActive(card.getQuantity() >= CARDDEFINE.NUM_UPGRADE);
        }

        update_Amount(card.quantity);
    }

    public void initHero()
    {
        shopController.btnUpgrade.SetActive(false);

        Item item = new Item();
        item.code = this.gameObject.name.Trim(' ');
        item.type = type;
        item.init();
        // Hero prices are looked up in PRICEDEFINE.priceCard by the trimmed name field and are
        // always in GOLD. They overwrite the serialized price and typePrice.
        this.price = PRICEDEFINE.priceCard[this.name.Trim(' ')];
        this.typePrice = "GOLD";
        shopController.itemBuy = this;
        shopController.levelItem = item.level;
        shopController.getInfo(item.code, item.getName().ToString(), this.price, item.level, this.typePrice);
        shopController.setPrice(this.price, this.typePrice);
        shopController.setTextHero(item.getName(), item.getAmount());
        shopController.imgAvatarTotal.sprite = this.Owner;
        ShopController.ins.btnBuy.SetActive(true);


        Player player = new Player();

        player.name = this.name.ToString();
        player.init();

        // A locked hero can show unlock once percent reaches HERODEFINE.AMOUNT_HEROCARD_UNLOCL. An
        // unlocked hero can show upgrade at 20 or more. Unlock and upgrade therefore never show
        // together.
        if (!player.unLock)
        {
            shopController.btnUpgradeHero.SetActive(false);
            shopController.btnUnlockHero.SetActive(player.percent >= HERODEFINE.AMOUNT_HEROCARD_UNLOCL);
        }
        else
        {
            shopController.btnUnlockHero.SetActive(false);
            shopController.btnUpgradeHero.SetActive(player.percent >= 20);
        }

        update_Amount(item.amount);
    }
}
