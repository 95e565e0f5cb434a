/// <summary>
/// UFO-stage poly: acts like AI_TuanLoc, registered in GameSave.LIST_UFO_POLY so the pause menu restarts it.
/// </summary>
public class AI_UFO_Poly : AI_TuanLoc
{
    void OnEnable()
    {
        GameSave.ins.LIST_UFO_POLY.Add(this);
        callReturn();
    }
}
