/// <summary>
/// Snow-stage boss: acts like AI_SnowMan2_Boss, registered in GameSave.LIST_SNOWMAN_BOSS so the pause
/// menu pauses and restarts it.
/// </summary>
public class AI_SnowMan_Boss : AI_SnowMan2_Boss
{
    void Start()
    {
        GameSave.ins.LIST_SNOWMAN_BOSS.Add(this);
        callReturn();
    }
}
