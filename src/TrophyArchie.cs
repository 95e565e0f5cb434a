/*
 * Fills the trophy panel each time it is enabled, rebuilding an Archie from TASKDEFINE and copying
 * each entry into the GameArchieUI slot with the same index. Unlike the daily panel, the code
 * passed to each slot has the entry's amount appended.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrophyArchie : MonoBehaviour
{
    public static TrophyArchie ins;
    public List<GameArchieUI> gameArchieUI;

    public Sprite iconCollector;
    public Sprite iconComplete;
    public Sprite iconShare;
    public Sprite iconInvite;
    public Sprite iconDestroy;
    public Sprite iconPlay;
    public Sprite iconPass;
    public Sprite iconWatchVideo;
    public Sprite iconUSe;
    public Sprite iconKill;
    public Sprite iconBuy;

    public Archie archies;
    void Awake()
    {
        ins = this;
    }
    void OnEnable()
    {
        loadArchie();
    }

    public void loadArchie()
    {
        Archie archie = new Archie();
        archie.init();
        List<GameArchie> gameArchie = archie.archies;
        // Slots and entries pair by index, so the list needs at least gameArchieUI.Count entries;
        // e.g. code X with amount 10 becomes X_10.
        for (int i = 0; i < gameArchieUI.Count; i++)
        {
            // Tiers of one counter differ by their goal, so each trophy's claim flag names both.
            gameArchieUI[i].getCode(gameArchie[i].getCode() + "_" + gameArchie[i].getAmount());
            gameArchieUI[i].getName(gameArchie[i].getName());
            gameArchieUI[i].getType(gameArchie[i].getType());
            gameArchieUI[i].getPercent(gameArchie[i].getPercent());
            gameArchieUI[i].getMaxPercent(gameArchie[i].getMaxPercent());
            gameArchieUI[i].getExp(gameArchie[i].getRewardExp());
            gameArchieUI[i].getGoldDiamond(gameArchie[i].getRewardGoldDiamond());
        }
      
    }
   
}
