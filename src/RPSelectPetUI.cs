/*
 * One pet choice on the ready-play screen, backed by a PET Item named after this object. init
 * copies the name, description and amount. An owned pet is unlocked, equipped and saved under the
 * "SAVE_PET" PlayerPrefs key, and a missing pet is locked. The shared buy button shows only when
 * none are owned. onSelected runs init, shows the border and records this id; notSelected unequips
 * the pet and hides the border.
 */
using UnityEngine;

public class RPSelectPetUI : MonoBehaviour
{
    public string name = string.Empty;
    public string description = string.Empty;
    [SerializeField]
    private GameObject border;
    [SerializeField]
    private GameObject equipted;
    public int id;
    [SerializeField]
    private GameObject objLock;
    public int amount;

    public void init()
    {
        Item item = new Item();
        item.code = this.gameObject.name;
        item.type = "PET";
        item.init();
        this.name = item.nameEN.ToString();
        this.description = item.desEN.ToString();
        this.amount = item.amount;

        if (item.amount > 0)
        {
            this.gameObject.SetActive(true);
            this.objLock.SetActive(false);
            PlayerPrefs.SetString("SAVE_PET", this.gameObject.name);
            this.equip();
        }
        else
        {
            this.notEquip();
            this.objLock.SetActive(true);
        }
        ReadyPlayController.ins.btnBuyPet.SetActive(item.amount <= 0);
    }

    public void equip()
    {
        this.equipted.SetActive(true);
    }
    
    public void notEquip()
    {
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
        this.notEquip();
        this.border.SetActive(false);
    }
}
