/*
 * Shows one item from an opened box and credits it as soon as it is displayed. getVales stores the
 * prize, and refresh loads its sprite from Resources and then calls saveData. Gold and diamonds go
 * through UIController, which updates both the balance and the mission counters. Heroes, special
 * items and power-ups are written to their own saved records.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class OpenBoxUI : MonoBehaviour
{
    [SerializeField] Image icons;
    [SerializeField] Image type;
    [SerializeField] Text txtAmount;
    public int amount;
    public string nameIcons = string.Empty;
    public string nameType = string.Empty;
    public string sourcePath = string.Empty;
    public string typeBox = string.Empty;
    string nameFull = string.Empty;

    public void getVales(string _nameIcon, string _typeBg, int _amount, string _path,string _typeBox)
    {
        this.nameIcons = _nameIcon;
        this.nameType = _typeBg;
        this.amount = _amount;
        this.sourcePath = _path;
        this.typeBox = _typeBox;
    }

    public void refresh(Sprite typeBgs)
    {
        type.sprite = typeBgs;
        // A power-up sprite name is the icon plus "_" plus the background name; every other kind
        // uses the icon name and hides the background.
        if(typeBox.Equals("POWERUP"))
        {
            nameFull = nameIcons + "_" + nameType; type.gameObject.SetActive(true);
        }
        else
        {
            nameFull = nameIcons;
            type.gameObject.SetActive(false);
        }
        icons.sprite = Resources.Load<Sprite>(sourcePath + nameFull);
        txtAmount.text = this.amount.ToString();
        // Credits on every refresh call, so refreshing the same tile twice grants twice.
        saveData();
    }
    void saveData()
    {
        // A typeBox with no case is displayed but grants nothing.
        switch (typeBox)
        {                  
            case "DIAMOND":
                UIController.ins.setDiamond(amount);
                UIController.ins.addDiamondMission(amount);
                break;
            case "GOLD":
                UIController.ins.setGold(amount);
                UIController.ins.addGoldMission(amount);
                break;
            case "HERO":
                // The hero card is stored as "CARD_" plus the icon name, and the same amount is
                // added to that hero's progress percent under nameFull.
                Item card = new Item();
                card.type = "HEROCARD";
                card.code = "CARD_"+ nameIcons;
                card.init();
                card.addAmount(amount);
                Player player = new Player();
                player.name = nameFull;
                player.init();
                player.addPercent(amount);
                break;
            case "ITEMSPECIAL":
                Item item = new Item();
                item.type = "ITEMSPECIAL";
                item.code = nameIcons;
                item.init();
                item.addAmount(amount);
                break;
            case "POWERUP":
                Card powerUpCard = new Card();
                powerUpCard.code = nameFull;
                powerUpCard.init();
                powerUpCard.addQuantity(amount);
                break;
        }
    }
}
