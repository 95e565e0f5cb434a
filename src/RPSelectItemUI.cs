/*
 * One special-item slot on the ready-play screen, backed by an ITEMSPECIAL Item named after this
 * transform. init copies the item's name and description. When any are owned, it unlocks and
 * equips the slot and writes the count into ReadyPlayController.ins.txtQuantityItem. It shows the
 * skillSpecial marker when nameDefault matches skillDefault. equip2 and notSelected switch
 * raycasts on the child named "child", so an equipped slot's image stops catching clicks until it
 * is deselected.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RPSelectItemUI : MonoBehaviour
{
    public string name = string.Empty;
    public string usefor = string.Empty;
    public int amount;
    [SerializeField]
    private GameObject border;
    [SerializeField]
    private GameObject equipted;
    [SerializeField]
    private Image child;
    [SerializeField]
    private GameObject skillSpecial;
    [SerializeField]
    private GameObject objLock;

    public int id;
    public bool isSelected;
    private Item item;
    public int countSelect = 0;
    [SerializeField]
    private string nameDefault = string.Empty;

    public void init()
    {
        item = new Item();
        item.code = transform.name;
        item.type = "ITEMSPECIAL";
        item.init();
        this.name = item.nameEN;
        this.usefor = item.desEN;
        if (item.amount > 0)
        {
            this.gameObject.SetActive(true);
            ReadyPlayController.ins.txtQuantityItem.text = item.amount.ToString();
            this.objLock.SetActive(false);
            this.amount = item.amount;

            this.equipted.SetActive(true);
        }
        else
        {
            // With none owned, the slot whose object name equals skillDefault is left as it was,
            // neither locked nor unequipped.
            if (!this.gameObject.name.Equals(ReadyPlayController.ins.skillDefault))
            {
                this.objLock.SetActive(true);
                this.equipted.SetActive(false);
            }
        }

        // This check uses the serialized nameDefault, not the object name compared above. On a
        // match it also points idSaveBuyFast at this slot.
        if (this.nameDefault.Equals(ReadyPlayController.ins.skillDefault))
        {
            this.skillSpecial.SetActive(true);
            ReadyPlayController.idSaveBuyFast = this.id;
        }
        else
        {
            this.skillSpecial.SetActive(false);
        }
    }

    public void equip2()
    {
        transform.Find("child").GetComponent<Image>().raycastTarget = false;
        this.equipted.SetActive(true);
    }

    public void equip()
    {
        this.border.SetActive(true);
        this.equipted.SetActive(true);
    }
    

    public void notEquip()
    {
        this.border.SetActive(false);
        this.equipted.SetActive(false);
    }

    public void onSelected()
    {
        init();
        this.border.SetActive(true);
        ReadyPlayController.idSaveBuyFast = this.id;
    }

    public void notSelected()
    {
        transform.Find("child").GetComponent<Image>().raycastTarget = true;
        this.border.SetActive(false);
        this.equipted.SetActive(false);
    }

    public void selectedGO()
    {
        this.isSelected = !this.isSelected;
    }}
