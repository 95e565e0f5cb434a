/*
 * Holds the daily GameArchie list: init loads it from TASKDEFINE.getListArchie_Daily, and saveData
 * stores the object as JSON in PlayerPrefs under GAMEARCHIE_DAILY.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class DailyArchieClass
{
    public DailyArchieClass(List<GameArchie> L)
    {
        archies = L;
    }
    public DailyArchieClass()
    {
    }

    public List<GameArchie> archies { get; set; }

    public void init()
    {
        archies = TASKDEFINE.getListArchie_Daily().archies;
    }

    public void saveData()
    {
        PlayerPrefs.SetString("GAMEARCHIE_DAILY", JsonMapper.ToJson(this));
    }
}
