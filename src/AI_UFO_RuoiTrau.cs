/// <summary>
/// UFO-stage horsefly: acts like AI_TuanLoc, registered in GameSave.LIST_UFO_RUOITRAU so the pause menu restarts it.
/// </summary>
public class AI_UFO_RuoiTrau : AI_TuanLoc
{
    void OnEnable()
    {
        GameSave.ins.LIST_UFO_RUOITRAU.Add(this);
        callReturn();
    }
}
