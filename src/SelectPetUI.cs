/*
 * Controls one pet card. init marks it unlocked when the player's PET item matching this object's
 * name has a positive amount. Selecting the card highlights it and saves it as the chosen pet only
 * if it is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Rendering;

public class SelectPetUI : MonoBehaviour {

    [SerializeField]
    private GameObject objUnlock;
    [SerializeField]
    private GameObject objLock;

    [SerializeField]
    private GameObject selected;
    [SerializeField]
    private GameObject notSelected;

    [SerializeField]
    public SortingGroup sortGroup;
    [SerializeField]
    public SortingGroup sortGroup2;

    [SerializeField]
    private SelectPetController SPC;

    [SerializeField]
    private int id;

    public bool isUnlock = false;

    public void init() {
        Item item = new Item();
        item.type = "PET";
        item.code = name;
        item.init();

        objLock.SetActive(!(item.amount > 0));
        objUnlock.SetActive(item.amount > 0);
        isUnlock = item.amount > 0;
    }

    public void unlock(Text txtName) {
        AudioControl.ins.audioMessage();
        // The dialog key is the pet name with a PET_ prefix, and this card is recorded on the
        // controller as selectUI.
        SPC.showDialog("PET_"+txtName.text, id);
        SPC.selectUI = this;
        SPC.disableSortGroup();
    }

    public void onSelected() {

        // A locked pet is still highlighted but is not stored under SAVE_PET.
        if (isUnlock) {
            PlayerPrefs.SetString("SAVE_PET", name);
        }

        selected.SetActive(true);
        notSelected.SetActive(false);
    }

    public void offSelected() {
        selected.SetActive(false);
        notSelected.SetActive(true);
    }
}
