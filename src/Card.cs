/*
 * Represents a card whose quantity and EN/VN texts are stored as JSON in PlayerPrefs, keyed by its
 * code with spaces trimmed. The first init for a code seeds that entry from CARDDEFINE.INFO_CARD,
 * and every init then reloads from PlayerPrefs, so a saved quantity takes priority over the
 * definition. Each quantity change is saved at once. addQuantity also adds this code to the
 * BagPower list or removes it from that list.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class Card
{

    Dictionary<string, string> dic;
    public Card()
    {
    }

    public Card(string _code, int _quantity, string _typeVN, string _typeEN, string _useForVN, string _useForEN, string _upgradeVN, string _upgradeEN, string _nameVN, string _nameEN)
    {
        code = _code;
        quantity = _quantity;
        typeVN = _typeVN;
        typeEN = _typeEN;
        useForVN = _useForVN;
        useForEN = _useForEN;
        upgradeVN = _upgradeVN;
        upgradeEN = _upgradeEN;
        nameVN = _nameVN;
        nameEN = _nameEN;
    }

    public string code { get; set; }
    public int quantity { get; set; }
    public string typeVN { get; set; }
    public string typeEN { get; set; }
    public string useForVN { get; set; }
    public string useForEN { get; set; }
    public string upgradeVN { get; set; }
    public string upgradeEN { get; set; }
    public string nameVN { get; set; }
    public string nameEN { get; set; }

    public void init()
    {
        // Trim(' ') strips only spaces, so a code of "X " reads and writes the key "X"; tabs or
        // newlines would stay part of the key.
        if (!PlayerPrefs.HasKey(code.Trim(' ')))
        {
            Card item = JsonMapper.ToObject<Card>(CARDDEFINE.INFO_CARD[code.Trim(' ')]);
            code = item.code;
            quantity = item.quantity;
            typeVN = item.typeVN;
            typeEN = item.typeEN;
            useForVN = item.useForVN;
            useForEN = item.useForEN;
            upgradeVN = item.upgradeVN;
            upgradeEN = item.upgradeEN;
            nameVN = item.nameVN;
            nameEN = item.nameEN;
            saveData();
        }
        // Runs on both paths, so the fields always end up as whatever PlayerPrefs holds, including
        // a definition that was saved just above.
        getData();
    }
    private void getData()
    {
        Card item = JsonMapper.ToObject<Card>(PlayerPrefs.GetString(code.Trim(' ')));
        code = item.code;
        quantity = item.quantity;
        typeVN = item.typeVN;
        typeEN = item.typeEN;
        useForVN = item.useForVN;
        useForEN = item.useForEN;
        upgradeVN = item.upgradeVN;
        upgradeEN = item.upgradeEN;
        nameVN = item.nameVN;
        nameEN = item.nameEN;

    }
    public void addQuantity(int _num)
    {
        quantity += _num;
        // Saving before the bag is built matters: BagPower.init creates Card objects through
        // Card.init, which reads this entry, so they see the new quantity.
        saveData();
        BagPower bp = new BagPower();
        bp.init();
        // Example: with quantity 1, addQuantity(-1) leaves 0, which is not above 0, so the code is
        // removed from the bag; a negative total is also removed.
        if (quantity > 0)
        {
            bp.addNewHero(code);
        }
        else
        {
            bp.removeCardHero(code);
        }
    }
    public void setQuantity(int _num)
    {
        quantity = _num;
        saveData();
    }
    public void resetData()
    {
        quantity = 0;
        saveData();
    }
    public void saveData()
    {
        // The same trimmed key is used by init and getData, so a saved card is found again
        // regardless of leading or trailing spaces in code.
        PlayerPrefs.SetString(code.Trim(' '), JsonMapper.ToJson(this));
    }
    public int getQuantity()
    {
        return quantity;
    }
    /// <summary>
    /// The getters return only the EN texts; the VN texts are available only through their
    /// properties.
    /// </summary>
    public string getType()
    {
        return typeEN;
    }
    public string getUseFor()
    {
        return useForEN;
    }
    public string getUpgrade()
    {
        return upgradeEN;
    }
    public string getName()
    {
        return nameEN;
    }


}
