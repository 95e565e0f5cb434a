/// <summary>
/// UFO-stage boss: acts like AI_SnowMan2_Boss, registered in GameSave.LIST_UFO_POLY_BOSS so the pause
/// menu pauses and restarts it.
/// </summary>
public class AI_UFO_Poly_Boss : AI_SnowMan2_Boss
{
    void Start()
    {
        GameSave.ins.LIST_UFO_POLY_BOSS.Add(this);
        callReturn();
    }
}
