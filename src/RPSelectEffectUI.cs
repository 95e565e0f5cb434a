/*
 * One bomb-effect choice on the ready-play screen, backed by an EFFECTBOOM Item named after this
 * object. init and init2 mark the entry as owned, locked or default. init also writes the choice
 * to the "SAVE_EFFECTBOOM" PlayerPrefs key and updates the buy button and idSaveBuyFast.
 * onSelected reads isSelected, which only selectedGO toggles. Through
 * ReadyPlayController.ins.saveEffectBoomSelected it keeps one current choice, and falls back to
 * listChooseEffectBoom[0] when a repeated tap turns the choice off.
 */
using System;
using UnityEngine;

public class RPSelectEffectUI : MonoBehaviour
{
    public string name = string.Empty;
    public string description = string.Empty;
    public int amount;
    [SerializeField]
    private GameObject border;
    [SerializeField]
    private GameObject equipted;
    public int id;
    [SerializeField]
    private GameObject objLock;

    public bool isSelected;
    private Item item;
    /// <summary>
    /// Counts onSelected calls. Because of this count, the first call can never fall back to the
    /// default, even when isSelected is false.
    /// </summary>
    public int countSelect = 0;

    public void init()
    {
        item = new Item();
        item.code = this.gameObject.name;
        item.type = "EFFECTBOOM";
        item.init();
        this.name = item.nameEN;
        this.description = item.desEN;

        // The entry whose item name is "TYPE DEFAULT" is always unlocked and equipped. It is saved
        // as "TYPE_DEFAULT" rather than under its object name.
        if (!item.nameEN.Equals("TYPE DEFAULT"))
        {
            if (item.amount > 0)
            {
                this.equip();
                this.gameObject.SetActive(true);
                this.objLock.SetActive(false);
                this.amount = item.amount;

                PlayerPrefs.SetString("SAVE_EFFECTBOOM", this.gameObject.name);
            }
            else
            {
                equipted.SetActive(false);
                this.objLock.SetActive(true);
            }

            // The buy button shows only for an unowned effect. idSaveBuyFast records this id even
            // when the effect is locked.
            ReadyPlayController.ins.btnBuyEffectBoom.SetActive(item.amount <= 0);
            ReadyPlayController.idSaveBuyFast = this.id;
        }
        else
        {
           
            this.objLock.SetActive(false);
            ReadyPlayController.ins.btnBuyEffectBoom.SetActive(false);
            this.equipted.SetActive(true);
            PlayerPrefs.SetString("SAVE_EFFECTBOOM", "TYPE_DEFAULT");
        }
    }

    public void init2()
    {

        item = new Item();
        item.code = this.gameObject.name;
        item.type = "EFFECTBOOM";
        item.init();
        this.name = item.nameEN;
        this.description = item.desEN;

        if (!item.nameEN.Equals("TYPE DEFAULT"))
        {
            if (item.amount > 0)
            {
                this.equip();
                this.gameObject.SetActive(true);
                this.objLock.SetActive(false);
                this.amount = item.amount;
            }
            else
            {
                this.notEquip();
                this.objLock.SetActive(true);
            }
        }
        else
        {
            PlayerPrefs.SetString("SAVE_EFFECTBOOM", "TYPE_DEFAULT");
            ReadyPlayController.ins.btnBuyEffectBoom.SetActive(false);
            this.equipted.SetActive(true);
        }
    }

    public void equip()
    {
        this.equipted.SetActive(true);
    }

    public void notEquip()
    {
        this.equipted.SetActive(false);
    }

    public void selectedGO()
    {
        this.isSelected = !this.isSelected;
    }

    public void onSelected()
    {
        init();
        this.countSelect++;
        this.border.SetActive(isSelected);

        // Changing to another entry unequips and deselects the previous one before this one
        // becomes current; init has already equipped this one.
        if (this != ReadyPlayController.ins.saveEffectBoomSelected)
        {
            ReadyPlayController.ins.saveEffectBoomSelected.notEquip();
            ReadyPlayController.ins.saveEffectBoomSelected.isSelected = false;
            ReadyPlayController.ins.saveEffectBoomSelected = this;
        }

        // Example: on the first tap selectedGO sets isSelected true, so countSelect is 1 and the
        // border shows. On the second tap it becomes false with countSelect 2, so this entry
        // unequips, entry 0 is selected through onSelectedEffectBoom(0), and the default is saved.
        if (!isSelected && countSelect > 1)
        {
            this.equipted.SetActive(false);
            ReadyPlayController.ins.listChooseEffectBoom[0].isSelected = true;
            ReadyPlayController.ins.saveEffectBoomSelected = ReadyPlayController.ins.listChooseEffectBoom[0];
            ReadyPlayController.ins.onSelectedEffectBoom(0);
            PlayerPrefs.SetString("SAVE_EFFECTBOOM", "TYPE_DEFAULT");
        }
    }

    public void notSelected()
    {
        this.border.SetActive(false);
    }
}
