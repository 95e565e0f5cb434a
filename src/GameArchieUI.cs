/*
 * Drives one row of a mission or achievement list. A caller feeds it the reward key, description,
 * progress text, experience, currency reward and type, and the row picks its icon and which of its
 * three buttons to show. The reward key is looked up in PlayerPrefs, so a row already claimed
 * shows its done button. GetReward pays out gold or diamonds plus hero experience and then marks
 * that key as claimed. getCode must run before getMaxPercent, getGoldDiamond before GetReward, and
 * isDaily must be set before getType, since each later call reads state the earlier one leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameArchieUI : MonoBehaviour
{
    [SerializeField] Image icon;
    [SerializeField] Text txtTitle;
    [SerializeField] Text des;
    [SerializeField] Text curPercent;
    [SerializeField] Text txtGold;
    [SerializeField] Text txtExp;
    [SerializeField] GameObject mission;
    [SerializeField] string typeMission;
    [SerializeField] GameObject btnDo;
    [SerializeField] GameObject btnGetReward;
    [SerializeField] GameObject btnDone;
    [SerializeField] Image imgGoldExp;
    /// <summary>
    /// PlayerPrefs key for this row's claim state: "REWARD_" plus the code given to getCode.
    /// </summary>
    string rewardCode = string.Empty;
    public bool isDaily;
    bool isgetRewarded;
    int gift_gold;
    int gift_diamond;
    int gift_exp;
    /// <summary>
    /// Pieces of the reward string from getGoldDiamond; index 0 is the amount and index 1 the
    /// currency word, and GetReward reuses both.
    /// </summary>
    string[] rewardParts;
    public void getCode(string _code)
    { rewardCode = "REWARD_" + _code;
        string rewardState = PlayerPrefs.GetString(rewardCode);
        // Only the exact value "rewarded" counts as claimed; a missing key reads as an empty
        // string and leaves the flag false. The flag is only ever set to true here.
        if(rewardState.Equals("rewarded"))
        {
            isgetRewarded = true;
        }
    }
    public void getName(string _des)
    {
        des.text = _des;
    }

    public void getPercent(string _percent)
    {
        curPercent.text = _percent;
    }
    public void getMaxPercent(bool reachedTarget)
    {
        // A claimed row shows only the done button; otherwise a reached target offers the reward
        // button and an unreached one the do button.
        if(isgetRewarded)
        {
            btnDo.SetActive(false);
            btnGetReward.SetActive(false);
            btnDone.SetActive(true);
        }
        else if(reachedTarget)
        {
            btnDo.SetActive(false);
            btnGetReward.SetActive(true);
        }
        else if(!isgetRewarded)
        {
            btnDo.SetActive(true);
            btnGetReward.SetActive(false);
        }
    }
    public void getExp(int _val)
    {
        txtExp.text = _val.ToString();
        gift_exp = _val;
    }
    public void getGoldDiamond(string _val)
    {
        // Expects "amount_CURRENCY": for example "500_GOLD" gives gift_gold 500, gift_diamond 0
        // and the gold sprite. A string without an underscore throws on index 1, and a non-numeric
        // amount throws in int.Parse.
        rewardParts = _val.Split('_');
       if(rewardParts[1].Equals("GOLD"))
        {
            imgGoldExp.sprite = MissionController.ins.sp_Gold;
            gift_gold = int.Parse(rewardParts[0]);
            gift_diamond = 0;
        }
        else if (rewardParts[1].Equals("DIAMOND"))
        {
            imgGoldExp.sprite = MissionController.ins.sp_Diamond;
            gift_diamond = int.Parse(rewardParts[0]);
            gift_gold = 0;
        }
            // Any other currency word leaves the gift fields and sprite as they were but still
            // shows the amount.
            txtGold.text = rewardParts[0];
    }
    public void getType(string _type)
    {
        // The title doubles as the key that btnDoing switches on later.
        txtTitle.text = _type;
        // Daily rows take icons from DailyArchie and the rest from TrophyArchie; a type with no
        // case keeps the current icon.
        if(!isDaily)
        switch (_type)
        {
            case "FACEBOOK":
                icon.sprite = TrophyArchie.ins.iconShare;
                break;
            case "COLLECTOR":
                icon.sprite = TrophyArchie.ins.iconCollector;
                break;
            case "PLAY":
                icon.sprite = TrophyArchie.ins.iconPlay;
                break;
            case "WATCH":
                icon.sprite = TrophyArchie.ins.iconWatchVideo;
                break;
            case "USE":
                icon.sprite = TrophyArchie.ins.iconUSe;
                break;
            case "COMPLETE":
                icon.sprite = TrophyArchie.ins.iconComplete;
                break;
            case "INVITE":
                icon.sprite = TrophyArchie.ins.iconInvite;
                break;
            case "DESTROY":
                icon.sprite = TrophyArchie.ins.iconDestroy;
                break;
            case "KILL":
                icon.sprite = TrophyArchie.ins.iconKill;
                break;
            case "PASS":
                icon.sprite =TrophyArchie.ins.iconPass;
                break;
        }
        else
            switch (_type)
            {
                case "COLLECTOR":
                    icon.sprite = DailyArchie.ins.iconCollector;
                    break;
                case "PLAY":
                    icon.sprite = DailyArchie.ins.iconPlay;
                    break;
                case "USE":
                    icon.sprite = DailyArchie.ins.iconUSe;
                    break;

                case "BUY":
                    icon.sprite = DailyArchie.ins.iconBuy;
                    break;
            }
    }

    public void GetReward()
    {
        // The buttons flip first, so the row already shows done while the dialog is up.
        btnGetReward.SetActive(false);
        btnDone.SetActive(true);

        MissionController.ins.showDialog();
        int gold = this.gift_gold;
        int exp = this.gift_exp;
        int dia = this.gift_diamond;
        // Both currencies are passed on; the one not rewarded is zero, as set by getGoldDiamond.
        UIController.ins.setGold(gold);
        UIController.ins.setDiamond(dia);
        UIController.ins.addDiamondMission(dia);
        UIController.ins.addGoldMission(gold);
        Player player = new Player();
        // Experience goes to the currently selected hero, found by its saved name with spaces
        // trimmed; init runs before addExp so the gain builds on stored data.
        player.name = PlayerPrefs.GetString("SELECTED_HERO").Trim(' ');
        player.init(); player.addExp(exp);
        UIController.ins.updateLevelHero();
        // Persisting this key is what lets getCode mark the row claimed the next time it is built.
        PlayerPrefs.SetString(rewardCode, "rewarded");
        if (rewardParts[1].Equals("GOLD"))
        {
            MissionController.ins.showContentDialog(this.gift_gold, MissionController.ins.sp_Gold, this.gift_exp);
        }

        else if (rewardParts[1].Equals("DIAMOND"))
        {
            MissionController.ins.showContentDialog(this.gift_diamond, MissionController.ins.sp_Diamond, this.gift_exp);
        }
        // Running count of claimed missions, starting from 0 when the key is absent.
        int compTask = PlayerPrefs.GetInt("COMPLETE_TASK");
        compTask = compTask + 1;
        PlayerPrefs.SetInt("COMPLETE_TASK", compTask);
    }

    public void btnDoing()
    {
        // Types with no case here, such as BUY or INVITE, do nothing on press; most cases close
        // the mission panel and open the campaign screen.
        switch (txtTitle.text)
        {
            case "FACEBOOK":
                MissionController.ins.openShareFB();
                break;
            case "COLLECTOR":
                mission.SetActive(false);
                UIController.ins.openCampain();
                break;
            case "PLAY":
                mission.SetActive(false);
                UIController.ins.openCampain();
                break;
            case "WATCH":
                mission.SetActive(false);
                UIController.ins.openGold();
                break;
            case "USE":
                UIController.ins.openCampain();
                mission.SetActive(false);
                break;
            case "COMPLETE":
                UIController.ins.openCampain();
                mission.SetActive(false); break;
            case "DESTROY":
                UIController.ins.openCampain();
                mission.SetActive(false); break;
            case "KILL":
                UIController.ins.openCampain();
                mission.SetActive(false);
                break;
            case "PASS":
                UIController.ins.openCampain();
                mission.SetActive(false);
                break;
        }
    }
}
