/*
 * Fills the daily mission panel each time it is enabled: a new DailyArchieClass loads the daily
 * list, and loadArchie copies each entry's code, name, type, percent values and rewards into the
 * UI slot at the same index. The list must hold at least as many entries as there are UI slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyArchie : MonoBehaviour
{
    public static DailyArchie ins;
    public List<GameArchieUI> gameArchieUI;
    public Sprite iconCollector;
    public Sprite iconPlay;
    public Sprite iconUSe;
    public Sprite iconBuy;
    public Archie archies;
    public List<GameArchie> gameArchie;
    void Awake()
    {
        ins = this;
    }
    void OnEnable()
    {
        DailyArchieClass dailyArchieClass = new DailyArchieClass();
        dailyArchieClass.init();
       gameArchie = dailyArchieClass.archies;
        loadArchie();
    }

    public void loadArchie()
    {
        for (int i = 0; i < gameArchieUI.Count; i++)
        {
            gameArchieUI[i].getCode(gameArchie[i].getCode());
            gameArchieUI[i].getName(gameArchie[i].getName());
            gameArchieUI[i].getType(gameArchie[i].getType());
            gameArchieUI[i].getPercent(gameArchie[i].getPercent());
            gameArchieUI[i].getMaxPercent(gameArchie[i].getMaxPercent());
            gameArchieUI[i].getExp(gameArchie[i].getRewardExp());
            gameArchieUI[i].getGoldDiamond(gameArchie[i].getRewardGoldDiamond());
        }
      
    }
   
}
