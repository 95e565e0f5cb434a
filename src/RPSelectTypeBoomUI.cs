/*
 * One bomb-type choice on the ready-play screen, backed by a TYPEBOOM Item named after this
 * object. init sets the equipped and lock marks, saves the choice under "SAVE_TYPEBOOM", toggles
 * ReadyPlayController.ins.btnBuyTypeBoom and records idSaveBuyFast; init2 sets only the marks.
 * onSelected keeps ReadyPlayController.ins.saveTypeBoomSelected pointing at the single current
 * choice. When a repeated tap has turned isSelected off, it hands the choice back to
 * listChooseTypeBoom[0].
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RPSelectTypeBoomUI : MonoBehaviour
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
    public int countSelect = 0;

    public void init()
    {
        item = new Item();
        item.code = this.gameObject.name;
        item.type = "TYPEBOOM";
        item.init();
        this.name = item.nameEN;
        this.description = item.desEN;

        // The default is matched by the item name "BOOM DEFAULT", with a space, but is saved as
        // "BOOM_DEFAULT", with an underscore.
        if (!item.nameEN.Equals("BOOM DEFAULT"))
        {
            if (item.amount > 0)
            {
                this.equip();
                this.gameObject.SetActive(true);
                this.objLock.SetActive(false);
                this.amount = item.amount;
                this.equipted.SetActive(true);
                PlayerPrefs.SetString("SAVE_TYPEBOOM", this.gameObject.name);
            }
            else
            {
                this.equipted.SetActive(false);
                this.objLock.SetActive(true);
            }

            // The buy button follows ownership for non-default types and is always hidden for the
            // default. idSaveBuyFast is set even for a locked type.
            ReadyPlayController.ins.btnBuyTypeBoom.SetActive(item.amount <= 0);
            ReadyPlayController.idSaveBuyFast = this.id;
        }
        else
        {
            ReadyPlayController.ins.btnBuyTypeBoom.SetActive(false);
            this.equipted.SetActive(true);
            PlayerPrefs.SetString("SAVE_TYPEBOOM", "BOOM_DEFAULT");
        }
    }
    
    public void init2()
    {

        item = new Item();
        item.code = this.gameObject.name;
        item.type = "TYPEBOOM";
        item.init();
        this.name = item.nameEN;
        this.description = item.desEN;

        if (!item.nameEN.Equals("BOOM DEFAULT"))
        {
            if (item.amount > 0)
            {
                this.gameObject.SetActive(true);
                this.objLock.SetActive(false);
                this.amount = item.amount;
                this.equipted.SetActive(true);
            }
            else
            {
                this.equipted.SetActive(false);
                this.objLock.SetActive(true);
            }
        }
        else
        {
            ReadyPlayController.ins.btnBuyTypeBoom.SetActive(false);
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
        // Changing to another entry unequips and deselects the previous one; init has already
        // equipped this one.
        if(this != ReadyPlayController.ins.saveTypeBoomSelected)
        {
            ReadyPlayController.ins.saveTypeBoomSelected.notEquip();
            ReadyPlayController.ins.saveTypeBoomSelected.isSelected = false;
            ReadyPlayController.ins.saveTypeBoomSelected = this;
        }

        // Example: on the first tap selectedGO sets isSelected true with countSelect 1. On the
        // second tap it becomes false with countSelect 2, so this entry unequips, entry 0 is
        // selected through onSelectedTypeBoom(0), and "BOOM_DEFAULT" is saved.
        if (!isSelected && countSelect > 1)
        {
            this.equipted.SetActive(false);
            ReadyPlayController.ins.listChooseTypeBoom[0].isSelected = true;
            ReadyPlayController.ins.saveTypeBoomSelected = ReadyPlayController.ins.listChooseTypeBoom[0];
            ReadyPlayController.ins.onSelectedTypeBoom(0);
            PlayerPrefs.SetString("SAVE_TYPEBOOM", "BOOM_DEFAULT");
        }
    }

    public void notSelected()
    {
        this.border.SetActive(false);
    }

    public void checkActive()
    {
    }
}
