/// <summary>
/// Zombie-stage boss: acts like AI_SnowMan2_Boss, registered in GameSave.LIST_MUSHROOM_BOSS; the
/// pause menu pauses it and restarts its attack through callClose.
/// </summary>
public class AI_Mushroom_Boss : AI_SnowMan2_Boss
{
    void Start()
    {
        GameSave.ins.LIST_MUSHROOM_BOSS.Add(this);
        callReturn();
    }

    public void callClose()
    {
        callReturn();
    }
}
