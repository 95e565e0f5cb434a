/*
 * Displays one reward slot of the daily gift. Its code is either "RANDOM" or "amount_KIND".
 * getInfo sets the slot's background, count and icon from sprites on DailyGiftController.ins or
 * from Resources. saveData acts only on RANDOM codes, opening the controller's random dialog.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GiftDailyUI : MonoBehaviour
{
    [SerializeField]
    private Image thisImage;
    [SerializeField]
    private Image thisAvatar;
    [SerializeField]
    private Text txtAmount;

    /// <summary>
    /// Set by DailyGiftController to the day's number of rewards.
    /// </summary>
    public int totalCode;

    string[] codeParts;
    public string code = string.Empty;
    string sourceRANDOM = "Reward/Random/";
    public bool isFirst = true;
    public string strSave = string.Empty;

    public void getInfo()
    {
        if (code.Equals("RANDOM"))
        {
            txtAmount.text = "x " + 1;
            thisAvatar.sprite = DailyGiftController.ins.spRandom;
        }
        else
        {
            // "50_DIAMOND" splits into "50" and "DIAMOND". Gold and diamond get their own
            // background, and the slot shows "x 50". A code without '_' throws here.
            codeParts = code.Split('_');
            if (codeParts[1].Equals("DIAMOND") || codeParts[1].Equals("GOLD"))
            {
                thisImage.sprite = DailyGiftController.ins.bgGoldDiamond;
            }
            else
            {
                thisImage.sprite = DailyGiftController.ins.bgCardHeroItem;
            }

            txtAmount.text = "x " + codeParts[0];
            getImageAvatar();
        }
    }

    void getImageAvatar()
    {
        // A kind not listed here leaves the icon unchanged. The icon is still resized.
        switch (codeParts[1])
        {
            case "DIAMOND":
                thisAvatar.sprite = DailyGiftController.ins.spDiamond;
                break;
            case "GOLD":
                thisAvatar.sprite = DailyGiftController.ins.spGold;
                break;
            case "CARDHERO":
                // Loads from the Resources path "Reward/Random/CARDHERO".
                thisAvatar.sprite = Resources.Load<Sprite>(sourceRANDOM + "CARDHERO");
                break;
            case "POWERUP":
                thisAvatar.sprite = Resources.Load<Sprite>(sourceRANDOM + "POWERUP");
                break;
            case "ITEMSPECIAL":
                thisAvatar.sprite = Resources.Load<Sprite>(sourceRANDOM + "ITEMSPECIAL");
                break;
            case "RANDOM":
                thisAvatar.sprite = DailyGiftController.ins.spRandom;
                break;
        }

        // Sizes the icon to its sprite's own pixel size.
        thisAvatar.SetNativeSize();
    }

    /// <summary>
    /// Only RANDOM slots do anything when saved. Other rewards are not handled here.
    /// </summary>
    public void saveData()
    {
        if (code.Equals("RANDOM"))
        {
            DailyGiftController.ins.openRandomDialog();
        }
    }
}
