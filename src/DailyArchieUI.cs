/*
 * One row of the daily mission list. getName, getPercent and getType fill its texts, and getType
 * also picks the row icon from the sprites on DailyArchie.ins. btnDoing reads the title text back
 * as the mission type, opens the campaign screen for the types that need it, and then always hides
 * the mission object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyArchieUI : MonoBehaviour {

    [SerializeField]
    private Image icon;

    [SerializeField]
    private Text txtTitle, des, curPercent, txtGold, txtExp;
    [SerializeField]
    private GameObject mission;
    private static Dictionary<string, int> po;

    public void getName(string _des)
    {
        this.des.text = _des;
    }
    public void getPercent(string _percent)
    {
        this.curPercent.text = _percent;

    }

    public void getType(string _type)
    {
        this.txtTitle.text = _type;

        // Titles other than these four leave the current icon unchanged.
        switch (_type)
        {
            case "COLLECTOR":
                this.icon.sprite = DailyArchie.ins.iconCollector;
                break;
            case "PLAY":
                this.icon.sprite = DailyArchie.ins.iconPlay;
                break;
            case "USE":
                this.icon.sprite = DailyArchie.ins.iconUSe;
                break;
            case "BUY":
                this.icon.sprite = DailyArchie.ins.iconBuy;
                break;                
        }
    }

    public void btnDoing()
    {
        // The title set by getType drives this switch. "FACEBOOK", "WATCH", "INVITE" and any title
        // not listed only hide the mission, without opening anything.
        switch (this.txtTitle.text)
        {
            case "FACEBOOK":
                break;
            case "COLLECTOR":
                UIController.ins.openCampain();
                break;
            case "PLAY":
                UIController.ins.openCampain();
                break;
            case "WATCH":
                break;
            case "USE":
                UIController.ins.openCampain();
                break;
            case "COMPLETE":
                UIController.ins.openCampain();
                break;
            case "INVITE":
                break;
            case "DESTROY":
                UIController.ins.openCampain();
                break;
            case "KILL":
                UIController.ins.openCampain();
                break;
            case "PASS":
                UIController.ins.openCampain();
                break;
        }

        mission.SetActive(false);
    }
}
