/*
 * A shop slot that trades priceBox diamonds for DBM gold; onSelected opens the confirm dialog only
 * when the stored diamond balance covers the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotGoldUI : MonoBehaviour {
    public int priceBox;
    public int DBM;
    public Image thisAvatar;
    public int id;

    public void onSelected() {
        AudioControl.ins.audioSelected();
        int diamond = PlayerPrefs.GetInt("DIAMOND");
        if (diamond >= priceBox) {
            GoldDiamondController.ins.showDialog(thisAvatar.sprite, id, priceBox, DBM);        
        }else {
            AudioControl.ins.audioFailed();
            GoldDiamondController.ins.NotEnoughDiamondDialog.SetActive(true);
        }
    }
        
    /// <summary>
    /// Adds DBM gold and subtracts priceBox diamonds, with no balance check of its own.
    /// </summary>
    public void save() {
        UIController.ins.setGold(DBM);
        UIController.ins.setDiamond(-priceBox);
    }
}
