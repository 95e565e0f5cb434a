/*
 * Holds a list of GameArchie entries: init fills it from TASKDEFINE.getListArchie, and saveData
 * writes the object as JSON to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class Archie
{
    public Archie(List<GameArchie> L)
    {
        archies = L;
    }
    public Archie()
    {
    }

    public List<GameArchie> archies { get; set; }

    public void init()
    {
        archies = TASKDEFINE.getListArchie().archies;
    }

    public void saveData()
    {
        PlayerPrefs.SetString("GAMEARCHIE", JsonMapper.ToJson(this));
    }
}
