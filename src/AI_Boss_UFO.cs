using UnityEngine;

/// <summary>
/// UFO-stage main boss: acts like AI_BossSnow, registered in GameSave.LIST_BOSS_UFO so the pause
/// menu restarts it.
/// </summary>
public class AI_Boss_UFO : AI_BossSnow
{
    void Start()
    {
        GameSave.ins.LIST_BOSS_UFO.Add(this);
        playerNPC = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerNPC>();
        Invoke("setStart", .15f);
    }
}
