/*
 * Runs a quick-buy dialog for one shop item: gettInfo loads the item's sprite, price, currency and
 * name, NavigateAmount adjusts the quantity, and confirmBuy charges quantity times price in gold
 * or diamond. On success the item is added either as a Card (POWERCARD) or as an Item of the
 * current type, purchase counters in PlayerPrefs are bumped, and ReadyPlayController is told about
 * the purchase. When funds fall short, a dialog offers the matching currency shop instead. The
 * type field must be set before gettInfo, since it decides whether quantity controls appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItemFast : MonoBehaviour
{
    [SerializeField]
    private Image imgBuyItem, imgTypePrice, imgTypePrice2;
    [SerializeField]
    private Text txtPrice, txtPriceHaveAmount, txtQuantity;
    [SerializeField]
    private Sprite spDiamond, spGold;
    [SerializeField]
    private GameObject notHaveAmount, haveAmount;
    /// <summary>
    /// Item category such as TYPEBOOM, PET or POWERCARD; it picks the quantity layout, the purchase
    /// path and which collection counter grows.
    /// </summary>
    public string type;
    [SerializeField]
    private int quantity;
    [SerializeField]
    private int priceItem;
    [SerializeField]
    private string nameItemBuy;
    [SerializeField]
    private string typeToPrice;

    [SerializeField]
    private GameObject notEnoughtGoldDiamond, buySuccessDialog;
    [SerializeField]
    private Text txtContentNotEnough;
    [SerializeField]
    private GameObject btnGOLD, btnDIAMOND;

    public void gettInfo(Sprite sp, string typePrice, int price, string nameItem)
    {
        imgBuyItem.sprite = sp;
        priceItem = price;
        typeToPrice = typePrice;
        nameItemBuy = nameItem;
        // A currency other than GOLD or DIAMOND leaves the icons unchanged, and confirmBuy then
        // charges nothing.
        switch (typePrice)
        {
            case "GOLD":
                imgTypePrice.sprite = spGold;
                imgTypePrice2.sprite = spGold;
                break;

            case "DIAMOND":
                imgTypePrice.sprite = spDiamond;
                imgTypePrice2.sprite = spDiamond;
                break;
        }
        // These types are bought singly, so the quantity controls are hidden and quantity goes
        // back to 1.
        if (type.Equals("TYPEBOOM") || type.Equals("EFFECTBOOM") || type.Equals("PET"))
        {
            quantity = 1;
            notHaveAmount.SetActive(true);
            haveAmount.SetActive(false);
            txtPrice.text = "Do you want to buy this item with price " + price.ToString() + "        ";
        }
        else
        {
            notHaveAmount.SetActive(false);
            haveAmount.SetActive(true);
            // Quantity keeps its value from the previous dialog unless reset ran; e.g. quantity 3
            // at price 50 shows 150.
            txtQuantity.text = quantity.ToString();
            txtPriceHaveAmount.text = (quantity * price).ToString();
        }
    }

    public void NavigateAmount(int _val)
    {
        // Steps only while quantity is at least 1, and only a result of exactly 0 is pushed back
        // to 1; e.g. 1 with _val -1 gives 0, then 1.
        if (quantity >= 1)
        {
            quantity += _val;
            if (quantity == 0)
            {
                quantity = 1;
            }
            
        }
        Navigate_Amount(quantity);
    }

    void Navigate_Amount(int amount)
    {
        txtQuantity.text = amount.ToString();
        // Uses the field quantity, not amount; both hold the same value when called from
        // NavigateAmount.
        txtPriceHaveAmount.text = (quantity * priceItem).ToString();
    }

    public void reset()
    {
        quantity = 1;
    }
    //Confirm

    public void confirmBuy()
    {
        // Total cost, e.g. quantity 2 at price 100 gives 200; the balance must be at least this
        // for the purchase to go through.
        int _priceN= quantity * priceItem;

        if (typeToPrice.Equals("GOLD"))
        {
            if (UIController.ins.getCurrentGold() >= _priceN)
            {
                // setGold takes a change in balance, so the cost is passed negated.
                UIController.ins.setGold(-_priceN);
                if (type.Equals("POWERCARD"))
                {
                    BuySuccess_PowerUp();
                }
                else
                {
                    BuySuccess();
                }
            }
            else
            {
                BuyFailed("gold");
            }
        }
        if (typeToPrice.Equals("DIAMOND"))
        {
            if (UIController.ins.getCurentDiamond() >= _priceN)
            {
                UIController.ins.setDiamond(-_priceN);
                if (type.Equals("POWERCARD"))
                {
                    BuySuccess_PowerUp();
                }
                else
                {
                    BuySuccess();
                }
            }
            else
            {
                BuyFailed("diamond");
            }
        }
    }

    void BuySuccess()
    {
        buySuccessDialog.SetActive(true);
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first purchase stores 1.
        PlayerPrefs.SetInt("DAY_BUY_ITEM_IN_SHOP", PlayerPrefs.GetInt("DAY_BUY_ITEM_IN_SHOP") + 1);

        Item _item = new Item();
        _item.code = nameItemBuy;
        _item.type = type;
        _item.init();
        _item.addAmount(quantity);
        switch (type)
        {
            case "ITEMSPECIAL":
                PlayerPrefs.SetInt("COLLECT_SKILL", PlayerPrefs.GetInt("COLLECT_SKILL") + 1);
                break;
            case "TYPEBOOM":
                PlayerPrefs.SetInt("COLLECT_TYPE_BOOM", PlayerPrefs.GetInt("COLLECT_TYPE_BOOM") + 1);
                break;
            case "EFFECTBOOM":
                PlayerPrefs.SetInt("COLLECT_EFFECT_BOOM", PlayerPrefs.GetInt("COLLECT_EFFECT_BOOM") + 1);
                break;
            case "PET":
                UIController.ins.writeGA(nameItemBuy, 1);
                UIController.ins.addCollectPET(1, nameItemBuy);

                break;
        }
        ReadyPlayController.ins.updateWhenBuy(type);
    }


    void BuySuccess_PowerUp()
    {
        buySuccessDialog.SetActive(true);
        AudioControl.ins.audiobuySuucess();
        PlayerPrefs.SetInt("DAY_BUY_ITEM_IN_SHOP", PlayerPrefs.GetInt("DAY_BUY_ITEM_IN_SHOP") + 1);

        Card _card = new Card();
        _card.code = nameItemBuy;
        _card.init();
        _card.addQuantity(quantity);
        // Unlike the Item path, the card is saved here explicitly after its quantity grows.
        _card.saveData();

        UIController.ins.addCollectPower(quantity);
        ReadyPlayController.ins.updateWhenBuy(type);

    }

    void BuyFailed(string _currency)
    {
        notEnoughtGoldDiamond.SetActive(true);

        txtContentNotEnough.text = "You not enough " + _currency + " to buy this item. Do you want to go shop to buy " + _currency + " ?";
        // Shows only the shop button for the missing currency; e.g. diamond hides btnGOLD.
        btnDIAMOND.SetActive(_currency.Equals("diamond"));
        btnGOLD.SetActive(_currency.Equals("gold"));
    }
}
